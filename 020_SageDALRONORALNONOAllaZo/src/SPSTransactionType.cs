namespace Sage.DALRONO.RALNONO.AllaZo {
	/// <summary>
	/// Kind of a transaction at SPS, as read from the reporting transaction code. The values are
	/// the gateway's codes (code 5 has no mapping).
	/// </summary>
	public enum SPSTransactionType {
		SALE = 1,
		AUTH_ONLY = 2,
		PRIOR_AUTH = 3,
		VOID = 4,
		CREDIT = 6,
		UNKNOWN = -1,

		// The domain layer's spelling of the same value.
		Auth = AUTH_ONLY
	}
}

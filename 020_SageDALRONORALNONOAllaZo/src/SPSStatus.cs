namespace Sage.DALRONO.RALNONO.AllaZo {
	/// <summary>
	/// State of a transaction at SPS, as read from the reporting status code (0 to 3).
	/// </summary>
	public enum SPSStatus {
		ERROR_VOIDED_DECLINED = 0,
		IN_BATCH = 1,
		SETTLED = 2,
		EXPIRED = 3,
		UNKNOWN = -1
	}
}

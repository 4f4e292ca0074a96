namespace Sage.DALRONO.RALNONO.AllaZo {
	/// <summary>
	/// The request a response answers; each transaction class sets its own.
	/// </summary>
	public enum SPSRequest {
		AUTHONLY,
		SALE,
		PRIOR_AUTH_SALE,
		VOID,
		CREDIT,
		CREDIT_OR_REFUND,

		// The domain layer's spellings of the same values.
		AuthOrSale = AUTHONLY,
		ConvertAuthToSale = PRIOR_AUTH_SALE,
		Void = VOID
	}
}

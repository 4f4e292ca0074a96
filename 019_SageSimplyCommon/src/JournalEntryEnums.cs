namespace Sage.Simply.Common
{
	/// <summary>
	/// Status of a bank transaction (tBRTr nStatus/nSessStat) in account reconciliation, in the
	/// order the reconciliation totals (tBRSum Sta*) keep them. A new transaction is outstanding:
	/// neither cleared nor counted in the cleared totals.
	/// </summary>
	public enum SCROW_STATUS : short
	{
		SCSTAT_UNRSRVD = 0,
		SCSTAT_NORMAL = SCSTAT_UNRSRVD,
		SCSTAT_CLEARED = 1,
		SCSTAT_DEPPND = 2,
		SCSTAT_CHKPND = 3,
		SCSTAT_NSF = 4,
		SCSTAT_STPPMT = 5,
		SCSTAT_VOID = 6,
		SCSTAT_ADJUST = 7
	}

	/// <summary>
	/// The transaction type of a sales or purchase journal: the values of InvoiceModel's
	/// TRANSINVOICE, TRANSORDER and TRANSQUOTE.
	/// </summary>
	public enum IT_TRANSTYPES : short
	{
		INVOICE = 1,
		ORDER = 2,
		QUOTE = 3
	}

	/// <summary>
	/// How an invoice is paid (InvoiceModel.PaidByType): bill later, cash, cheque, then the
	/// credit cards (PDBILLLATER, PDCASH, PDCHEQUE, PDCREDITCARD and up).
	/// </summary>
	public enum PaidWith : short
	{
		PayLater = 0,
		Cash = 1,
		ByNonGLAccount = 3
	}

	/// <summary>
	/// How a sales line was settled, numbered as a cheque header's PaidType (PaidByType - 1):
	/// charged to receivables, paid (cash or cheque), paid by credit card.
	/// </summary>
	public enum PaidType : short
	{
		ChargedToA_R = -1,
		WithCash = 0,
		WithCreditCard = 2
	}

	/// <summary>
	/// How an order was prepaid, in PaidByType's numbering; every credit card is stored as one.
	/// </summary>
	public enum PaymentMethod : short
	{
		CreditCard = 3
	}

	/// <summary>
	/// Format flags of a journal grid's numeric cell (GridColumnInfo.Format).
	/// </summary>
	[System.Flags]
	public enum CtrlDataType : uint
	{
		DblDataType = 1,
		NeutralNumberFormat = 2
	}

	/// <summary>
	/// The extra id an alert about a serial-numbered line carries.
	/// </summary>
	public enum SerialNumberAlertMessageType
	{
		MB_ERR_ONE_LINE_SERIAL_NUM_WARNING = 1,
		MB_ERR_FRACTIONAL_QTY_NOT_ALLOWED = 2
	}

	/// <summary>
	/// Decimal places a tax rate is kept to when it is saved with a tax detail.
	/// </summary>
	public enum TaxPrecision : short
	{
		Rounding = 4
	}

	/// <summary>
	/// Special tax code ids of an invoice line: no tax (1, the code TaxCode.TAXCODE_NONE a
	/// cleared line takes), and -1, a code that could not be found.
	/// </summary>
	public enum TaxCodeInvoice
	{
		EmptyData = -1,
		NoneTax = 1
	}
}

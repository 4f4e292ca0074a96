namespace Sage.Simply.Common
{
	/// <summary>
	/// The journal an inventory transaction (IT) record comes from. Each name its callers use is its own value; the numbers
	/// ITJourUtil writes into its SQL (sales invoice 7, adjustment 8, purchase invoice 10, credit memo 12, withdrawal 14,
	/// customer cheque 22, -1 for all types) are those values; the other names of those journals (the
	/// journals' posting and lookups, the reports) are the same values.
	/// </summary>
	public enum IT_JOURTYPES
	{
		ADJENT = 0,
		ADJLEDG = 1,
		ADJLOT = 2,
		ADJO = 3,
		ADJUSTMENT = IT_JT_ADJUST,
		ASSEMBLY = 5,
		BOM = 6,
		BUILD = 46,
		CREDITMEMO = IT_JT_CREDITMEMO,
		CUSTOMERINVOICE = IT_JT_SALESINV,
		CUSTOMERRETURN = 48,
		GOODS_ORDER = 11,
		INTERNAL_INVOICE = 49,
		INVOICE = IT_JT_SALESINV,
		ITJEXINVTRF = 50,
		ITJEXPADJST = 15,
		ITJEXSALES = 16,
		ITJEXSRETN = 17,
		ITJEXVALUE = 18,
		ITJOURAS = 19,
		ITJOURDS = 20,
		IT_ADJ_JOURNAL = IT_JT_ADJUST,
		IT_ASSMBL_JOURNAL = 51,
		IT_INVOICE_TRANSACTIONS = 23,
		IT_JOURTYPE_SALES = 24,
		IT_JOUR_REMIT = 25,
		IT_JT_ADJUST = 8,
		IT_JT_CRCHECK = 22,
		IT_JT_CREDITMEMO = 12,
		IT_JT_PURCHINV = 10,
		IT_JT_SALESINV = 7,
		IT_JT_WITHDRAWAL = 14,
		IncludeAll = -1,
		JOURNAL_CASHREM = 33,
		PI = IT_JT_PURCHINV,
		PURCHASE = IT_JT_PURCHINV,
		PurchaseInvoiceJournal = IT_JT_PURCHINV,
		REBO = 37,
		RECEIPT = IT_JT_PURCHINV,
		SALES = IT_JT_SALESINV,
		SERVICEORDER = 40,
		SalesInvoiceJournal = IT_JT_SALESINV,
		TRANSFER = 42,
		UNDETERMINED = 43,
		VARIANCE = 44,
		kIT_JOURTYPE_SALESORDER = 45,
	}

	/// <summary>
	/// How a payment is made (cheque, direct deposit, wire, paid). Each name its callers use is its own value.
	/// </summary>
	public enum PMNT_CLASS
	{
		CLASS1 = 0,
		PMNT_CHEQUE = 1,
		PMNT_CLASS_NULL = 2,
		PMNT_DIRECT = 3,
		PMNT_OTHER = 4,
		PMNT_PAID = 5,
		PMNT_PAYROLL = 6,
		PMNT_WIRE = 7,
		PmntClassNone = 8,
	}

	/// <summary>
	/// The transaction type of an imported online-banking (OFX) statement line, as the downloaded lines
	/// store it (nTrnType): the host's statement detail type codes (010 Support TRNTYPE), in the same order.
	/// </summary>
	public enum OFXTRNTYPE_CLASS
	{
		OFXTRNTYPE_CREDIT = 0,
		OFXTRNTYPE_DEBIT = 1,
		OFXTRNTYPE_INT = 2,
		OFXTRNTYPE_DIV = 3,
		OFXTRNTYPE_FEE = 4,
		OFXTRNTYPE_SRVCHG = 5,
		OFXTRNTYPE_DEP = 6,
		OFXTRNTYPE_ATM = 7,
		OFXTRNTYPE_POS = 8,
		OFXTRNTYPE_XFER = 9,
		OFXTRNTYPE_CHECK = 10,
		OFXTRNTYPE_PAYMENT = 11,
		OFXTRNTYPE_CASH = 12,
		OFXTRNTYPE_DIRECTDEP = 13,
		OFXTRNTYPE_DIRECTDEBIT = 14,
		OFXTRNTYPE_REPEATPMT = 15,
		OFXTRNTYPE_OTHER = 16,
		OFXTRNTYPE_CHEQUE = 17,
	}

	/// <summary>
	/// The transaction type code of a statement line before its type is read (OfxTransaction.TrnType).
	/// </summary>
	public static class OFXTRNTYPE
	{
		public const short NONE = -1;
	}

	/// <summary>
	/// The journal a recurring entry belongs to, in the order the recurring-transactions report lists
	/// them (RecurrTransReportOptions.ListPosToRcJour, which needs exactly these ten). The report centre's
	/// recurring reports 425 to 437 (ShortcutStatus REPORT_RCENT_*) name each one's journal: GENERAL the
	/// general journal, CASH_DISBURSEMENTS purchases (invoice, order, quote), EMPLOYEE_EXPENSE payments,
	/// CASH_RECEIPTS sales (invoice, order, quote), TIMEBILLING paycheques, PURCHASES bills of materials,
	/// SALES transfers (item assembly), CSTMR_RECEIPTS inventory adjustments, BOM time slips; PAYROLL the
	/// U.S. payroll entries, which have no report entry.
	/// </summary>
	public enum RcJournalType
	{
		GENERAL = 0,
		CASH_DISBURSEMENTS = 1,
		EMPLOYEE_EXPENSE = 2,
		CASH_RECEIPTS = 3,
		TIMEBILLING = 4,
		PURCHASES = 5,
		SALES = 6,
		CSTMR_RECEIPTS = 7,
		BOM = 8,
		PAYROLL = 9,
	}
}

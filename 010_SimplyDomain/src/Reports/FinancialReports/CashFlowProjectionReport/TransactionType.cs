using Sage.Simply.Common;

namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
	/// <summary>
	/// Transaction types of the unpaid receivable and payable rows the projection reads (the
	/// nTranType of tCusTr/tVenTr). The journals of this program write an invoice with the invoice
	/// type (VYDTYPE.VYD_INVOICE, 0): that is the simple invoice. The other invoice forms are
	/// written by no journal here; their numbers are not known, so they follow the transaction
	/// types VYDTYPE numbers (0 to 9), in the order the builder lists them, and never match a
	/// payment, discount or deposit row.
	/// </summary>
	public enum TransactionType
	{
		SIMPLE_INV = VYDTYPE.VYD_INVOICE,
		PROD_INV = 10,
		SVC_INV = 11,
		APPOINT = 12,
		PRINTSHOP_CUST_INV = 13,
		PRINTSHOP_VEN_INV = 14
	}
}

/*
 * Internal row type codes for cash flow projection detail rows; they start at 100, so RECEIPT is
 * 101 and HIGHBAL is 112.
 */
namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    enum CASHFLOWPROJRPTDETAILROWTYPE
    {
        OPENBALANCE = 100,
        RECEIPT,
        PAYMENT,
        RECURGENERAL,
        RECURPURCHASE,
        RECURSALE,
        RECURPAYROLL,
        RECURPAYMENT,
        RECURADJUST,
        ENDBALANCE,
        NETCHANGEBAL,
        LOWBAL,
        HIGHBAL,
    }
}

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport
{
    /// <summary>How a sale was paid (the invoice's paid-by type, as the sales journal stores it).</summary>
    public static class PaymentDeposits
    {
        /// <summary>The paid-by types of InvoiceModel: PDBILLLATER 0, PDCASH 1, PDCHEQUE 2, PDCREDITCARD 3.</summary>
        public enum GetPaymentType
        {
            BILL_LATER_SALE = 0,
            CASH_SALE = 1,
            CHEQUE_SALE = 2,
            CREDITCARD_SALE = 3
        }
    }
}

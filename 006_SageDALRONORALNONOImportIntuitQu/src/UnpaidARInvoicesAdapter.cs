using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Transaction adapter that filters the transactions down to the customer invoices; whether an invoice is still open is on its lines (Paid, BalanceDue)
    /// </summary>
    public class UnpaidARInvoicesAdapter : TransactionAdapter
    {
        private UnpaidARInvoicesDataSet m_dataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.UnpaidARInvoices.ToString(); }
        }

        protected override void SetFilters()
        {
            m_dataSet = new UnpaidARInvoicesDataSet();
            this.FilterDataSet = m_dataSet;
            this.FilterCriteria = string.Format("TransactionType = '{0}'", RepresentativeQBTransactionTypes.CustInvc.ToString());
        }
    }
}

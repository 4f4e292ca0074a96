using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Transaction adapter that filters the transactions down to the vendor bills; whether a bill is still open is on its lines (Paid, BalanceDue)
    /// </summary>
    public class UnpaidAPInvoicesAdapter : TransactionAdapter
    {
        private UnpaidAPInvoicesDataSet m_dataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.UnpaidAPInvoices.ToString(); }
        }

        protected override void SetFilters()
        {
            m_dataSet = new UnpaidAPInvoicesDataSet();
            this.FilterDataSet = m_dataSet;
            this.FilterCriteria = string.Format("TransactionType = '{0}'", RepresentativeQBTransactionTypes.VendBill.ToString());
        }
    }
}

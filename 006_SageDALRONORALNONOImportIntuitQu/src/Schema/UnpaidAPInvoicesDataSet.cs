namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;

    /// <summary>
    /// The transactions of the vendor bills: the tables of TransactionDataSet, in its order, holding the
    /// rows its adapter filters out of the shared transaction set.
    /// </summary>
    public class UnpaidAPInvoicesDataSet : TransactionDataSet
    {
        public UnpaidAPInvoicesDataSet()
        {
            this.DataSetName = "UnpaidAPInvoicesDataSet";
        }
    }
}

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;

    /// <summary>
    /// The transactions of the customer invoices: the tables of TransactionDataSet, in its order, holding the
    /// rows its adapter filters out of the shared transaction set.
    /// </summary>
    public class UnpaidARInvoicesDataSet : TransactionDataSet
    {
        public UnpaidARInvoicesDataSet()
        {
            this.DataSetName = "UnpaidARInvoicesDataSet";
        }
    }
}

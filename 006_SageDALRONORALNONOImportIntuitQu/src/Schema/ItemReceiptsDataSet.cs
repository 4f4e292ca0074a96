namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;

    /// <summary>
    /// The transactions of the item receipts: the tables of TransactionDataSet, in its order, holding the
    /// rows its adapter filters out of the shared transaction set.
    /// </summary>
    public class ItemReceiptsDataSet : TransactionDataSet
    {
        public ItemReceiptsDataSet()
        {
            this.DataSetName = "ItemReceiptsDataSet";
        }
    }
}

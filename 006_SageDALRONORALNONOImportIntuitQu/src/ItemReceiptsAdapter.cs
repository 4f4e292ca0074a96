using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Imports QuickBooks item receipts, which are used to receive inventory items and increase item quantities
    /// in the inventory
    /// </summary>
    public class ItemReceiptsAdapter : TransactionAdapter
    {
        /// <summary>
        /// Gets a <see cref="QuickBooksEntities"/> instance name.
        /// </summary>
        public override string FriendlyName
        {
            get
            {
                // The name comes from the enum member, so renaming ItemReceipts changes this
                // value.
                return QuickBooksEntities.ItemReceipts.ToString();
            }
        }
        /// <summary>
        /// prepare the filter based on the transaction type, the only type which interests us here is item receipts
        /// </summary>
        protected override void SetFilters()
        {
            // A new data set is created on every call, so rows filtered by an earlier call are not
            // carried into this one.
            this.itemReceiptsDataSet = new ItemReceiptsDataSet();

            // Set the transaction type to filter by ItemReceipt
            string filterCriteria = string.Format("TransactionType = '{0}'", RepresentativeQBTransactionTypes.ItemRcpt);
            // The filter string uses DataColumn expression syntax, with the enum's name quoted as
            // a string literal, so the TransactionType column must hold that exact text.
            FilterDataSet = this.itemReceiptsDataSet;
            FilterCriteria = filterCriteria;
        }

        /// <summary>
        /// The item receipts data set
        /// </summary>
        private ItemReceiptsDataSet itemReceiptsDataSet;
    }
}

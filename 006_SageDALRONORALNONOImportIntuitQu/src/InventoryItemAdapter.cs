/*
 * Configures ListDataAdapter for inventory and service items with the InventoryItem friendly name,
 * an InventoryItemDataSet built on first request and the single InventoryItem table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads inventory and service items.
    /// </summary>
    public class InventoryItemAdapter : ListDataAdapter
    {
        protected InventoryItemDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.InventoryItem.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new InventoryItemDataSet();
            }
            return this.containerDataSet;
        }

        /// <summary>
        /// Returns a one-element array, so this adapter works with exactly one table; a new array
        /// is built on each call.
        /// </summary>
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.InventoryItem };
        }
    }
}

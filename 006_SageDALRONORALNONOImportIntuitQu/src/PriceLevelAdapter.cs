/*
 * Configures ListDataAdapter for price levels: the PriceLevel friendly name, a PriceLevelDataSet
 * built on the first GetContainerDataSet call and reused afterward, and PriceLevel as the only
 * table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads price levels.
    /// </summary>
    public class PriceLevelAdapter : ListDataAdapter
    {
        protected PriceLevelDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.PriceLevel.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new PriceLevelDataSet();
            }
            return this.containerDataSet;
        }

        /// <summary>
        /// Returns a fresh single-element array on each call, so callers may change it without
        /// affecting this adapter.
        /// </summary>
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.PriceLevel };
        }
    }
}

/*
 * Supplies ListDataAdapter with what it needs for vendor types. It gives a display name taken from
 * the QuickBooksEntities member name, one VendorTypeDataSet made on first request, and the single
 * identifier VendorType.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads vendor types.
    /// </summary>
    public class VendorTypeAdapter : ListDataAdapter
    {
        protected VendorTypeDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.VendorType.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            // Created lazily and then kept, so every call on the same adapter returns the same
            // DataSet.
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new VendorTypeDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.VendorType };
        }
    }
}

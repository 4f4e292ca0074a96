/*
 * Supplies ListDataAdapter with what it needs for vendors. It gives a display name taken from the
 * QuickBooksEntities member name, one VendorDataSet made on first request, and the single
 * QuickBooks table identifier Vendor.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads vendors.
    /// </summary>
    public class VendorAdapter : ListDataAdapter
    {
        protected VendorDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.Vendor.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            // Created lazily and then kept, so every call on the same adapter returns the same
            // DataSet.
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new VendorDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.Vendor };
        }
    }
}

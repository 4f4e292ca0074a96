/*
 * Supplies ListDataAdapter with what it needs for shipping methods. It gives a display name taken
 * from the QuickBooksEntities member name, one ShipViaDataSet made on first request, and the
 * single QuickBooks table identifier ShipVia.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads shipping methods.
    /// </summary>
    public class ShipViaAdapter : ListDataAdapter
    {
        protected ShipViaDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.ShipVia.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            // Created lazily and then kept, so every call on the same adapter returns the same
            // DataSet.
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new ShipViaDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.ShipVia };
        }
    }
}

/*
 * Supplies ListDataAdapter with what it needs for sales tax codes. It gives a display name taken
 * from the QuickBooksEntities member name, one TaxCodeDataSet made on first request, and the
 * single QuickBooks table identifier TaxCode.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads sales tax codes.
    /// </summary>
    public class TaxCodeAdapter : ListDataAdapter
    {
        protected TaxCodeDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.TaxCode.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            // Created lazily and then kept, so every call on the same adapter returns the same
            // DataSet.
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new TaxCodeDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.TaxCode };
        }
    }
}

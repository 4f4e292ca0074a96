/*
 * Configures ListDataAdapter for payment terms with a PaymentTermsDataSet container created on
 * demand and one table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads payment terms.
    /// </summary>
    public class PaymentTermsAdapter : ListDataAdapter
    {
        protected PaymentTermsDataSet containerDataSet;

        public override string FriendlyName
        {
            // The friendly name comes from QuickBooksEntities.PaymentTerms, while the table
            // identifier below is RepresentativeQBTables.Terms; the two enums use different member
            // names here.
            get { return QuickBooksEntities.PaymentTerms.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new PaymentTermsDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.Terms };
        }
    }
}

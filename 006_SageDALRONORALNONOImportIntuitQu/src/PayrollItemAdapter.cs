/*
 * Configures ListDataAdapter for payroll items with PayrollItem as the friendly name, a
 * PayrollItemDataSet created on first use and PayrollItem as the only table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads payroll items.
    /// </summary>
    public class PayrollItemAdapter : ListDataAdapter
    {
        protected PayrollItemDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.PayrollItem.ToString(); }
        }

        /// <summary>
        /// Builds the container once per adapter and returns that cached instance on every later
        /// call.
        /// </summary>
        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new PayrollItemDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.PayrollItem };
        }
    }
}

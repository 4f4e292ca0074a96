/*
 * Configures ListDataAdapter for year-to-date payroll with a PayrollYTDDataSet created on first
 * use and one table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads the employees' year-to-date payroll records (the payroll extension table).
    /// </summary>
    public class PayrollYTDAdapter : ListDataAdapter
    {
        protected PayrollYTDDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.PayrollYTD.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new PayrollYTDDataSet();
            }
            return this.containerDataSet;
        }

        /// <summary>
        /// The friendly name uses QuickBooksEntities.PayrollYTD, but the table read is
        /// RepresentativeQBTables.PayrollExt, so the two do not share a member name.
        /// </summary>
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.PayrollExt };
        }
    }
}

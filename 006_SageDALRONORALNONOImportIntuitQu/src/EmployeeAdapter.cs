/*
 * Configures ListDataAdapter for employees by naming the entity from QuickBooksEntities.Employee,
 * creating an EmployeeDataSet on demand and reporting Employee as the only table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads employees.
    /// </summary>
    public class EmployeeAdapter : ListDataAdapter
    {
        protected EmployeeDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.Employee.ToString(); }
        }

        /// <summary>
        /// The field stays null until the first call, which builds the data set that all later
        /// calls return.
        /// </summary>
        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new EmployeeDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.Employee };
        }
    }
}

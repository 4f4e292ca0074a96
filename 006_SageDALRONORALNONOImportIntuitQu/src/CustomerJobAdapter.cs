/*
 * Supplies ListDataAdapter with what it needs for customers and jobs: the CustomerJob name from
 * QuickBooksEntities, a CustomerJobDataSet container and the CustomerJob table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads customers and their jobs.
    /// </summary>
    public class CustomerJobAdapter : ListDataAdapter
    {
        protected CustomerJobDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.CustomerJob.ToString(); }
        }

        /// <summary>
        /// Creates the container only once, so later calls get the instance built first and
        /// anything stored in it stays with this adapter.
        /// </summary>
        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new CustomerJobDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.CustomerJob };
        }
    }
}

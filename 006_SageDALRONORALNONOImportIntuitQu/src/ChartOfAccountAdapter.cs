/*
 * Gives ListDataAdapter what it needs for the chart of accounts: a display name from
 * QuickBooksEntities.ChartOfAccount, a ChartOfAccountDataSet as container and ChartOfAccount as
 * the one table identifier.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads the chart of accounts.
    /// </summary>
    public class ChartOfAccountAdapter : ListDataAdapter
    {
        protected ChartOfAccountDataSet containerDataSet;

        public override string FriendlyName
        {
            get { return QuickBooksEntities.ChartOfAccount.ToString(); }
        }

        /// <summary>
        /// Builds the data set on the first call and hands back that same instance on every later
        /// call from this adapter.
        /// </summary>
        protected override DataSet GetContainerDataSet()
        {
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new ChartOfAccountDataSet();
            }
            return this.containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] { RepresentativeQBTables.ChartOfAccount };
        }
    }
}

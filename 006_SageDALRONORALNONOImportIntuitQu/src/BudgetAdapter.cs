using System.Data;

using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter that loads budget entities.
    /// </summary>
    public class BudgetAdapter : ListDataAdapter
    {
        /// <summary>
        /// Backing store container dataset.
        /// </summary>
        protected BudgetDataSet containerDataSet = null;

        /// <summary>
        /// Friendly name or unique name for piping.  Unique within a category.
        /// </summary>
        public override string FriendlyName
        {
            get
            {
                // The name comes from the Budget enum member, so renaming that member changes the
                // piping name.
                return QuickBooksEntities.Budget.ToString ();
            }
        }

        /// <summary>
        /// QuickBooks entities we are responsible for.
        /// </summary>
        /// <returns></returns>
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            // The array holds exactly one entry, so this adapter handles only the Budget table and
            // not the inherited Company one.
            RepresentativeQBTables[] identifiers = new RepresentativeQBTables[1]; ;
            identifiers[0] = RepresentativeQBTables.Budget;
            return identifiers;
        }

        /// <summary>
        /// Container dataset, original is strongly typed, but we need weakly typed.  We have to have a strongly typed internal.
        /// </summary>
        /// <returns></returns>
        protected override DataSet GetContainerDataSet()
        {
            // The typed dataset is created lazily on the first call and reused after that, so
            // every caller shares the same tables.
            if (containerDataSet == null)
            {
                containerDataSet = new BudgetDataSet ();
            }
            return containerDataSet;
        }

    }
}

using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Data Adapter for Lists
    /// </summary>
    public class ListDataAdapter : QuickBooksEntityAdapter
    {

        /// <summary>
        /// Retrieve the records
        /// </summary>
        /// <param name="loadDefaults"></param>
        public override void RetrieveRecordsAsync ( bool loadDefaults )
        {
            // This override adds nothing and defers the whole retrieval to the base adapter.
            base.RetrieveRecordsAsync ( loadDefaults );
        }

        /// <summary>
        /// We are a typed adapter, return the list of identifiers that we are responsible for.
        /// </summary>
        /// <returns></returns>
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            // A plain list adapter covers only the Company table; subclasses replace this array
            // with their own.
            return new RepresentativeQBTables[] { RepresentativeQBTables.Company };
        }
    }
}

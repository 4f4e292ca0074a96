using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Transaction adapter that works on the journal schema and filters the transactions down to the journal transaction type.
    /// </summary>
    public class JournalAdapter : TransactionAdapter
    {
        private JournalDataSet journalDataSet;

        //so I can ask for the name at the UI level
        public override string FriendlyName
        {
            // The enum name doubles as the display name.
            get { return QuickBooksEntities.Journal.ToString(); }
        }

        /// <summary>
        /// SetFilters - Sets the data set and the filter criteria used by the base class.
        /// </summary>
        protected override void SetFilters()
        {
            //Associate our dataset to the one that the base class uses
            journalDataSet = new JournalDataSet();

            // Builds a DataTable-style filter expression that keeps only rows whose
            // TransactionType column equals the journal enum name; the value must match the
            // imported TransactionType text exactly.
            string purchasesCriteria = string.Format("TransactionType = '{0}'", RepresentativeQBTransactionTypes.Journal.ToString());
            // Both properties are set here because the base class filters with them.
            this.FilterDataSet = journalDataSet;
            this.FilterCriteria = purchasesCriteria;

        }
    }
}

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;

    /// <summary>
    /// The transactions of the journal entries: the tables of TransactionDataSet, in its order, holding the
    /// rows its adapter filters out of the shared transaction set.
    /// </summary>
    public class JournalDataSet : TransactionDataSet
    {
        public JournalDataSet()
        {
            this.DataSetName = "JournalDataSet";
        }
    }
}

using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.RcEntries
{
    /// <summary>
    /// The interface of Recurring Journal. The Ledgers like General, Payment, etc. will implement it.
    /// </summary>
    public interface IRecurringJournal
    {
        /// <summary>
        /// True if it can be stored.
        /// </summary>
        bool CanBeStored { get; }

        /// <summary>
        /// Model holding the recurring entry being stored or loaded.
        /// </summary>
        RcEntryModelBase RcEntryModel { get; }

        /// <summary>
        /// There are some additional check before record is stored.
        /// </summary>
        bool CheckBeforeStore();

        /// <summary>
        /// The details of RC Entry to associate with RC Header
        /// </summary>
        void StoreRcEntryDetails(RcEntryHeader blockRecord);

        /// <summary>
        /// Do something after RC Entry is stored.
        /// </summary>
        void AfterRcEntryStored();

        /// <summary>
        /// Load recurring entry specified by its id in Model
        /// </summary>
        bool LoadRecurringEntry();

        /// <summary>
        /// Name offered by default when the entry is stored.
        /// </summary>
        string GetDefaultStoreName();
    }

}

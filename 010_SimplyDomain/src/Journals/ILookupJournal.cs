using Simply.Domain.Journals.JournalSupport;

namespace Simply.Domain.Journals
{
    public interface ILookUpJournal
    {
        /// <summary>
        /// lookup option of the journal
        /// </summary>
        JournalLookupOption JournalLookupOption
        {
            get;
            set;
        }

        /// <summary>
        /// get adjust tool tip for different modules
        /// so that the same menu item can be used
        /// </summary>
        string AdjustToolTipString
        {
            get;
        }

        /// <summary>
        /// get adjust menu item string for different modules
        /// </summary>
        string AdjustMenuItemString
        {
            get;
        }

        /// <summary>
        /// get string for status bar for different modules
        /// </summary>
        string AdjustStatusString
        {
            get;
        }

        /// <summary>
        /// for view like phone, get lookup tip string for different modules
        /// which will be shown when user touch lookup button
        /// </summary>
        string LookupToolTipString
        {
            get;
        }

        /// <summary>
        /// Localized text for the lookup menu item and status bar.
        /// </summary>
        string LookupMenuItemString
        {
            get;
        }

        string LookupStatusString
        {
            get;
        }

        /// <summary>
        /// Lookup and adjust mode queries; implementers decide whether both can be true at once.
        /// </summary>
        bool IsLookupMode
        {
            get;
        }

        bool IsAdjustMode
        {
            get;
        }

        /// <summary>
        /// lookup journal by GUID or index
        /// </summary>
        /// <param name="key">GUID or database index</param>
        /// <param name="lastYear">the journal is in last year</param>
        /// <param name="adjusting">launched id adjust mode</param>
        /// <returns>true for found, false for not found</returns>
        bool LoadLookupJournal(object key, bool lastYear, bool adjusting);

        /// <summary>
        /// Adjust the found journal to make the changes
        /// </summary>
        /// <returns>true for success</returns>
        bool AdjustFromLookup();
    }
}

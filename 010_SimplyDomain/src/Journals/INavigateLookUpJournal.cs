using Simply.Domain.Journals.JournalSupport;

namespace Simply.Domain.Journals
{
    /// <summary>
    /// Interface for navigating lookup journals
    /// </summary>
    public interface INavigateLookUpJournal
    {
        /// <summary>
        /// Localized menu and status text for the previous and next commands.
        /// </summary>
        string LookupPrevMenuItemString
        {
            get;
        }

        string LookupPrevStatusString
        {
            get;
        }

        string LookupNextMenuItemString
        {
            get;
        }

        string LookupNextStatusString
        {
            get;
        }

        /// <summary>
        /// Indicate if next lookup is available
        /// </summary>
        bool IsNextLookupAvailable
        {
            get;
        }

        /// <summary>
        /// Indicate if previous lookup is available
        /// </summary>
        bool IsPrevLookupAvailable
        {
            get;
        }

        /// <summary>
        /// lookup next journal
        /// </summary>
        void NevigateLookup(bool next);
    }
}

/*
 * Declares a journal search that takes a JournalLookupOption and reports success as a bool.
 */
namespace Simply.Domain.Journals.JournalSupport
{
    public interface ISearchJournal
    {
        bool SearchITJournal(JournalLookupOption opton);
    }
}

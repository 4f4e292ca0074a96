/*
 * Declares a journal selection that takes the same option type as the search contract and returns
 * a bool.
 */
namespace Simply.Domain.Journals.JournalSupport
{
    public interface ISelectJournal
    {
        bool SelectITJournal(JournalLookupOption opton);
    }
}

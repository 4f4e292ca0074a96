/*
 * Contract that exposes a readable and writable integer LocationID on a journal.
 */
namespace Simply.Domain.Journals
{
    public interface IJourWithLocation
    {
        int LocationID
        {
            get;
            set;
        }
    }
}

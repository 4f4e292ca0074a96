/*
 * Declares an empty class with no fields or methods of its own.
 */
namespace Sage.Simply.Domain.Entities.RcEntries
{
    public class RcEntryHeaderGJ
    {

    }
}

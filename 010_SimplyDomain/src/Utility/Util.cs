namespace Sage.Simply.Domain.Utility
{
    /// <summary>
    /// The class the report security panel models import as Util
    /// (using Util = Sage.Simply.Domain.Utility.Util); they call none of its members.
    /// </summary>
    public static class Util
    {
    }
}

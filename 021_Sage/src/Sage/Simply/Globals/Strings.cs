namespace Sage.Simply.Globals
{
    /// <summary>
    /// String constants shared by the parts.
    /// </summary>
    public class Strings
    {
        public const string EMPTY = "";
    }
}

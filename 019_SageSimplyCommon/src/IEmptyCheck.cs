namespace Sage.Simply.Common
{
    /// <summary>
    /// Lets shared code ask whether a line holds no data.
    /// </summary>
    public interface IEmptyCheck
    {
        /// <summary>
        /// Returns true when the object holds no data.
        /// </summary>
        bool IsEmpty();
    }
}

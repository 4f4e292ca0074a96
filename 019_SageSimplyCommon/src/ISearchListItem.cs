namespace Sage.Simply.Common
{
    /// <summary>
    /// A list item that a search box can match by its number or by its description.
    /// </summary>
    public interface ISearchListItem
    {
        /// <summary>
        /// Gets the item's number as text.
        /// </summary>
        string NumberString { get; }

        /// <summary>
        /// Gets the item's description.
        /// </summary>
        string DescriptionString { get; }
    }
}

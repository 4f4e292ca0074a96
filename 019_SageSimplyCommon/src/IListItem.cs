namespace Sage.Simply.Common
{
    /// <summary>
    /// An item of a pick list: the text the user sees and the integer ID behind it.
    /// </summary>
    public interface IListItem
    {
        /// <summary>
        /// Gets the text shown for the item.
        /// </summary>
        string DisplayString { get; }

        /// <summary>
        /// Gets the ID associated with the item.
        /// </summary>
        int ID { get; }
    }
}

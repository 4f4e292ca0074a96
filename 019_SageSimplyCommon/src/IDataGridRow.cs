namespace Sage.Simply.Common
{
    /// <summary>
    /// A record shown as a row of a data grid.
    /// </summary>
    public interface IDataGridRow
    {
        /// <summary>
        /// Gets whether the row may not be edited.
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Gets whether the row is shown as being in error.
        /// </summary>
        bool IsErrorState { get; }
    }
}

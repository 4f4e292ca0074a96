using Sage.Simply.Domain.Entities;
using System;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>
    /// Columns of the inventory finder; numbering starts at 1, so 0 means no column.
    /// </summary>
    public enum InventFinderColumnType
    {
        ItemNumber = 1,
        Type,
        Quantity,
        Description,
        Category
    };

    /// <summary>
    /// The interface for validate a ListRec.
    /// </summary>
    public interface IListRecFilter
    {
        /// <summary>
        /// False keeps the record out of the list.
        /// </summary>
        bool IsValidListRecToFill(ListRec listRec);
        /// <summary>
        /// Checks text as it is typed.
        /// </summary>
        bool ValidatingInput(string input);
        /// <summary>
        /// True lets inactive records into the list.
        /// </summary>
        bool IncludeInactive { get; set; }
    }
}

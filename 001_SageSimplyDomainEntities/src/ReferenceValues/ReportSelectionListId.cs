namespace Sage.Simply.Domain.Entities.ReferenceValues
{
    /// <summary>
    /// Special ids in a report's list of selected items: All (-1) selects every item
    /// (SelectCategory.IsIDSelected).
    /// </summary>
    public enum ReportSelectionListId
    {
        All = -1
    }
}

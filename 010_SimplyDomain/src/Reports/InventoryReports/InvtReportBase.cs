namespace Simply.Domain.Reports.InventoryReports
{
    /// <summary>What the inventory reports share.</summary>
    public static class InvtReportBase
    {
        /// <summary>
        /// The sort/filter ID the inventory reports number their fields after: the "None" field
        /// (ID 0) every sort filter starts with, so the item field is 1 and the description 2.
        /// </summary>
        public const int InvtSortFilterId = 0;
    }
}

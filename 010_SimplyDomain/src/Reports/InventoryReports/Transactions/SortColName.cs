namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    /// <summary>
    /// Sort/filter field IDs of the inventory transaction detail report; not knowable from the code,
    /// numbered from 1 in the order the sort filter adds them.
    /// </summary>
    public enum SortColName : short
    {
        ReportDate = 1,
        ReportSource = 2,
        ReportJournalNum = 3,
        ReportInQty = 4,
        ReportOutQty = 5
    }
}

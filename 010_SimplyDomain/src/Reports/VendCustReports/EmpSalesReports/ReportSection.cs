using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// The parts of the sales report a drill-down hits (ReportItemEventArgs.Group): the group
    /// headings (the first grouping, also its indent) and the detail rows (no group).
    /// </summary>
    public enum ReportSection
    {
        kDetail = ReportItemEventArgs.NOGROUP,
        kHeader = 0
    }

    /// <summary>
    /// Row keys of a drill-down hit (ReportItemEventArgs.Row, an int, which the builders compare
    /// with these keys).
    /// </summary>
    public static class Row
    {
        /// <summary>
        /// No row was hit.
        /// </summary>
        public const int kLastInvisibleRowKey = ReportItemEventArgs.NOROW;
    }
}

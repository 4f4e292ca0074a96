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
    /// Row keys of a drill-down hit (ReportItemEventArgs.Row).
    /// </summary>
    public enum Row
    {
        /// <summary>
        /// No row was hit.
        /// </summary>
        kLastInvisibleRowKey = ReportItemEventArgs.NOROW
    }
}

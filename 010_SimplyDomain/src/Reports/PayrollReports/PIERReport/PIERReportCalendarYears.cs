namespace Simply.Domain.Reports.PayrollReports.PIERReport
{
    /// <summary>
    /// The calendar year the PIER report covers, as its options store it (ComboBox2). Numbered in
    /// the order the options list them.
    /// </summary>
    public enum PIERReportCalendarYears
    {
        ThisYear,
        LastYear
    }
}

namespace Sage.Simply.Domain.Paperless.PaperlessService
{
    /// <summary>Report types of the paperless (electronic filing) references the PIER report names.</summary>
    public enum ReferenceList
    {
        PIERReport = global::Simply.Domain.Reports.ReportTypeIDs.PIERReport
    }
}

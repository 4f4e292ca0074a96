/*
 * Read-only contract that supplies an integer report ID and a report title string.
 */
namespace Simply.Domain.Journals
{
    public interface IJourEditReportSource
    {
        int ReportID { get; }
        string ReportTitle { get; }
    }
}

/*
 * Ties the plain project list report to type id 226 and to a ProjectListReportInfo built from
 * these options.
 */
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class ProjectListReportOptions : ListReportOptions
    {
        protected override int CreateReportTypeID()
        {
            return 226;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new ProjectListReportInfo(this);
        }
    }
}

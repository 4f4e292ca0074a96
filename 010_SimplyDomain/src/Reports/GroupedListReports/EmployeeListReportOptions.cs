/*
 * Ties the plain employee list report to type id 224 and to an EmployeeListReportInfo built from
 * these options.
 */
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.GroupedListReports
{
    public class EmployeeListReportOptions : ListReportOptions
    {
        protected override int CreateReportTypeID()
        {
            return 224;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new EmployeeListReportInfo(this);
        }
    }
}

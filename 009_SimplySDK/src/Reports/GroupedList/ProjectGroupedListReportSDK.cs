/*
 * Supplies a fresh ProjectGroupedListReportOptionsSDK to the base report through the options
 * factory.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class ProjectGroupedListReportSDK : ReportSDK
    {
   
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new ProjectGroupedListReportOptionsSDK();
        }
    }
}

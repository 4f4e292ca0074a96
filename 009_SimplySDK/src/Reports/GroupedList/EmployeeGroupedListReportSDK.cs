/*
 * Gives the employee grouped list report a fresh EmployeeGroupedListReportOptionsSDK from the
 * options factory.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class EmployeeGroupedListReportSDK : ReportSDK
    {
   
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new EmployeeGroupedListReportOptionsSDK();
        }
    }
}

/*
 * Makes the customer grouped list report use a new CustomerGroupedListReportOptionsSDK for its
 * options.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class CustomerGroupedListReportSDK : ReportSDK
    {
   
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new CustomerGroupedListReportOptionsSDK();
        }
    }
}

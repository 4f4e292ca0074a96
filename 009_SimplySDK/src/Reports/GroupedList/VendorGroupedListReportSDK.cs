/*
 * Supplies a fresh VendorGroupedListReportOptionsSDK to the base report through the options
 * factory.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class VendorGroupedListReportSDK : ReportSDK
    {
   
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new VendorGroupedListReportOptionsSDK();
        }
    }
}

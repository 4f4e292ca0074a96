/*
 * Installs a VendorGroupedListReportOptions model; every option member is inherited from the
 * grouped list base.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class VendorGroupedListReportOptionsSDK : GroupedListReportOptionsSDK
    {
        public VendorGroupedListReportOptionsSDK()
        {
            SetReportOptionsModel(new VendorGroupedListReportOptions());
        }
   
    }
}

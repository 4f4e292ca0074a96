/*
 * Returns a new InventoryGroupedListReportOptionsSDK so the inventory grouped list report gets its
 * options object.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class InventoryGroupedListReportSDK : ReportSDK
    {
   
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new InventoryGroupedListReportOptionsSDK();
        }
    }
}

/*
 * Builds the purchase variant of the pending-orders-by-item report by handing a vendor diff to the
 * shared options wrapper.
 */
using SimplySDK.Reports.Support;
using Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports;

namespace SimplySDK.Reports.VendCustReports.PendOrdersByInvItmReports
{
    public class PendPurOrdersByInvItmReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            var diff = new PendOrdersByInvItemVendReportDiff();
            return new PendOrdersByInvItmReportOptionsSDK(diff);
        }
    }
}

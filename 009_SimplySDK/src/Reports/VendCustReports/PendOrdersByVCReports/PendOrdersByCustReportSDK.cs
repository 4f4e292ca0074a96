/*
 * Builds the customer variant of the pending-orders report by passing a customer diff into the
 * shared vendor/customer options wrapper.
 */
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByCustReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            var diff = new PendOrdersByCustReportDiff();
            return new PendOrdersByVCReportOptionsSDK(diff);
        }
    }
}

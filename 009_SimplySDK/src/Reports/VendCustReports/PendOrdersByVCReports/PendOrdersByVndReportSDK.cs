/*
 * Builds the vendor variant of the pending-orders report by passing a vendor diff into the same
 * options wrapper the customer report uses.
 */
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVndReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            var diff = new PendOrdersByVendReportDiff();
            return new PendOrdersByVCReportOptionsSDK(diff);
        }
    }
}

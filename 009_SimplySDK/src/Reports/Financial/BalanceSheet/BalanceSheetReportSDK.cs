/*
 * Supplies balance sheet options to the shared ReportSDK flow through its factory method.
 */
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.Financial.BalanceSheet
{
    public class BalanceSheetReportSDK:ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new BalanceSheetReportOptionsSDK();
        }
    }
}

/*
 * Report entry point for the general ledger, whose factory override supplies a new
 * GeneralLedgerReportOptionsSDK as its options object.
 */
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.Support;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.Financial.GeneralLedger
{
    public class GeneralLedgerReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new GeneralLedgerReportOptionsSDK();
        }
      
    }
}

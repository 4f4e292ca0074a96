/*
 * Supplies a new ChqLogReportOptionsSDK as this report's options object through the base factory
 * override.
 */
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.Banking.ChequeLog
{
    public class ChqLogReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new ChqLogReportOptionsSDK();
        }

    }
}

/*
 * Hooks the direct deposit log report to its options by returning a new DirDepLogReportOptionsSDK
 * from the factory.
 */
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.Banking.DirectDepositLog
{
    public class DirDepLogReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new DirDepLogReportOptionsSDK();
        }
      
    }
}

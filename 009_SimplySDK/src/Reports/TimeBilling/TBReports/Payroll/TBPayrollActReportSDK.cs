/*
 * A report whose options object is a TBPayrollActReportOptionsSDK, supplied through the
 * CreateReportOptionsSDK override.
 */
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.TimeBilling.TBReports.Payroll
{
    public class TBPayrollActReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new TBPayrollActReportOptionsSDK();
        }
    }
}

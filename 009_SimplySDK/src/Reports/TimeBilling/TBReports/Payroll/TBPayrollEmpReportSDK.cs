using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.TimeBilling.TBReports.Payroll
{
    /// <summary>
    /// The TBPayrollEmpReportSDK SDK class name as written in the XML file named TBReports_SDK.xml for the Payroll Report.
    /// </summary>
    public class TBPayrollEmpReportSDK : ReportSDK
    {
        protected override ReportOptionsSDK CreateReportOptionsSDK()
        {
            // Each report gets its own new options object, so settings are not shared between
            // reports.
            return new TBPayrollEmpReportOptionsSDK();
        }
    }
}

/*
 * Describes the employee summary report: its title, fixed report ID 259 and the
 * EmployeeSumRptBuilder that builds it.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeReportInfoSummary : EmployeeReportInfo
    {
        public EmployeeReportInfoSummary(EmployeeReportOptions option)
            : base(option)
        { }

        /// <summary>
        /// The export file name key depends on IsThisYear, so this-year and last-year summaries
        /// export under different names.
        /// </summary>
        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", (base.OptionsModel as EmployeeReportOptions).IsThisYear ? "EMPSUM_FILE" : "EMPLYSUM_FILE"); }
        }

        public override string ReportTitle
        {
            get { return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMSUM"); }
        }

        public override int CreateReportID()
        {
            return 259;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new EmployeeSumRptBuilder();
        }
    }
}

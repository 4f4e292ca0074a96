using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ProjectReports.ProjectAllocationReport;

namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>
    /// Project income report options: revenue and expense by project (report 271), and the
    /// project's amounts line by line (330), as the report centre names them.
    /// </summary>
    public class ProjectIncomeReportOptions : ProjectIncomeReportOptionsBase
    {
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBS"); }
        }

        /// <summary>
        /// 271 is also the value returned by CreateReportTypeID, while the detail report uses 330.
        /// </summary>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new ProjectIncomeSumReportInfo<ProjectIncomeSumReportBuilder, ProjectIncomeSumReportColumns>(
                this, "RptCenter", "RPTCENTERNAME_JOBS", "RptCenter", "RPTCENTERNAME_JOBS", 271);
        }

        /// <summary>
        /// The detail lists each project amount of the selected accounts, as the project detail
        /// builder (ProjectIncomeDetReportBuilderBase) of the allocation report lists them.
        /// </summary>
        protected override ReportInfo CreateDetailReportInfo()
        {
            return new ProjectIncomeDetReportInfo<ProjectAllocationDetReportBuilder, ProjectAllocationDetReportColumns>(
                this, "RptCenter", "RPTCENTERNAME_JOBSDET", "RptCenter", "RPTCENTERNAME_JOBSDET", 330);
        }

        protected override int CreateReportTypeID()
        {
            return 271;
        }
    }
}

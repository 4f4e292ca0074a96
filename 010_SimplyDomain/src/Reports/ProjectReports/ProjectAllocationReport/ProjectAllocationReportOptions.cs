/*
 * Supplies the project allocation report's options title and connects the shared project income
 * summary and detail report infos to allocation-specific builders, column sets, export names and
 * titles.
 */
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    /// <summary>
    /// Project Allocations Report Option and the details of the report information.
    /// </summary>
    public class ProjectAllocationReportOptions : ProjectIncomeReportOptionsBase
    {
        public override string ReportOptionsTitle
        {
            get
            {
                // The title is looked up in the language resources on every get, so it follows the
                // current language.
                return SimplyLanguage.Instance.GetString("Projrep", "PRJRALLOCREP");
            }
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            // The last argument, 272, matches the value CreateReportTypeID returns. The detail
            // info uses 331 instead.
            return new ProjectIncomeSumReportInfo<
                        ProjectAllocationSumReportBuilder, ProjectAllocationSumReportColumns>(
                                this, "Expfiles", "PROJALLOCSUM_FILE", "Projrep",
                                "PRJRALLOCSUMREP", 272);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            // Create the project income allocation report:
            return new ProjectIncomeDetReportInfo<ProjectAllocationDetReportBuilder, 
                        ProjectAllocationDetReportColumns>(this, "Expfiles", "PROJALLOCDET_FILE", 
                                                           "Projrep", "PRJRALLOCDETREP",
                                                           331);
        }

        /// <summary>
        /// Keep this in step with the report ID passed in CreateSummaryReportInfo, which uses the
        /// same 272.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 272;
        }
    }
}

/*
 * Describes the job category summary report: its title, its report ID and JobCategorySumRptBuilder
 * as builder. The export file name depends on whether the options are for this year or last year.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class JobCategoryRptInfoSummary : EmployeeReportInfo
    {
        public JobCategoryRptInfoSummary(ReportOptionsModel option)
            : base(option)
        {
        }

        public override String ExportFileName
        {
            get
            {
                // Uses JOBSUM_FILE when IsThisYear is true and JOBLYSUM_FILE otherwise; the
                // options must derive from EmployeeOptionBase or the cast yields null.
                return SimplyLanguage.Instance.GetString(SimplyLanguage.EXPFILES_STRING_SET, (base.OptionsModel as EmployeeOptionBase).IsThisYear? SimplyLanguage.JOBSUM_FILE: SimplyLanguage.JOBLYSUM_FILE);
            }
        }

        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.CDMENREP_STRING_SET, SimplyLanguage.CDJOBSUM);
            }
        }

        public override int CreateReportID()
        {
            // The same ID the options class returns from CreateReportTypeID.
            return ReportTypeIDs.JobCategory;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new JobCategorySumRptBuilder();
        }        
    }
}

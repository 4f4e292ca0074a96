/*
 * Describes the job category detail report: its export file name, title and report ID, a single
 * JobCategoryDetColumns column set, and JobCategoryDetRptBuilder as builder. ShowHideColumns hides
 * income and deduction columns whose payroll settings are unnamed or unsuitable, pairing settings
 * 9 to 28 with consecutive column IDs.
 */
using System;
using Sage.Simply.InteropToLegacy;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class JobCategoryRptInfoDetail : EmployeeReportInfo
    {
        public JobCategoryRptInfoDetail(ReportOptionsModel option)
            : base(option)
        {
        }

        public override String ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.EXPFILES_STRING_SET, SimplyLanguage.JOBDET_FILE);
            }
        }

        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.CDMENREP_STRING_SET, SimplyLanguage.CDJOBDET);
            }
        }

        public override void ShowHideColumns()
        {
            // The report has a single column set, the one CreateReportColumnsColl adds.
            Simply.Framework.Domain.Reports.ReportColumns columns = ReportColumnsColl[0] as Simply.Framework.Domain.Reports.ReportColumns;
            // Settings 9 to 28 map one to one onto 20 consecutive columns: incomes onto SAL (39)
            // through INCTHRS (58), and deductions onto DEDA (16) through DEDT (35).
            const int INCOME_ROW_ID_FIRST = 9;
            const int INCOME_ROW_ID_LAST = 28;
            const int INCOME_COLUMN_ID_FIRST = JobCategoryDetColumns.RPTCOL_CDJOBDET_SAL;

            const int DEDUCT_ROW_ID_FIRST = 9;
            const int DEDUCT_ROW_ID_LAST = 28;
            const int DEDUCT_COLUMN_ID_FIRST = JobCategoryDetColumns.RPTCOL_CDJOBDET_DEDA;


            int rowID = INCOME_ROW_ID_FIRST;
            int columnID = INCOME_COLUMN_ID_FIRST;

            while (rowID <= INCOME_ROW_ID_LAST)
            {
                IncomePrlSetting setting = IncomePrlSettings.Instance.GetPayrollSettingByID(rowID) as IncomePrlSetting;
                INCOME_CLASS incomeClass = setting.IncomeType;
                // An income column is hidden when its setting has an empty name or a type other
                // than hourly, one-period or earnings-rate; a named HOURLY setting 9, for example,
                // leaves column SAL visible.
                if (
                    setting.NameToUse == "" ||
                    ((incomeClass != INCOME_CLASS.HOURLY) &&
                    (incomeClass != INCOME_CLASS.ONEPERIOD) &&
                    (incomeClass != INCOME_CLASS.EARNINGSRATE)))
                {
                    columns.HideColumn(columnID, true);
                }

                // Row and column advance together to keep the one-to-one pairing.
                rowID++;
                columnID++;
            }

            rowID = DEDUCT_ROW_ID_FIRST;
            columnID = DEDUCT_COLUMN_ID_FIRST;
            while (rowID <= DEDUCT_ROW_ID_LAST)
            {
                // Deduction columns are hidden only for an empty name; their type is not checked.
                if (DeductPrlSettings.Instance.GetPayrollSettingByID(rowID).NameToUse == "")
                {
                    columns.HideColumn(columnID, true);
                }
                rowID++;
                columnID++;
            }
        }

        /// <summary>
        /// Unlike the summary, which uses ReportTypeIDs.JobCategory, the detail report has its own
        /// ID.
        /// </summary>
        public override int CreateReportID()
        {
            return ReportTypeDescriptor.JOBCAT_DET_REPORT_REPORT_ID;
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList list = new BasicList<ReportColumns>();
            list.Add(new JobCategoryDetColumns());
            return list;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new JobCategoryDetRptBuilder();
        }
    }
}

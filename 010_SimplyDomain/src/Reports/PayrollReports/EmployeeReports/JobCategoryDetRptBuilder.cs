/*
 * Loads the data for the job category detail report. It reads payroll detail rows for the selected
 * job categories within the options' date range. It then loads the income and deduction lines
 * belonging to those rows, looked up by the rows' IDs. These are overrides of
 * EmployeeDetBuilderBase.
 */
using System.Collections.Generic;
using System.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class JobCategoryDetRptBuilder : EmployeeDetBuilderBase
    {
        protected JobCategoryReportOptions JobCategoryOptions
        {
            get
            {
                // Null when the options model is not a JobCategoryReportOptions.
                return base.OptionsModel as JobCategoryReportOptions;
            }
        }
        protected override IList CreateAndLoadPrlDetailList()
        {
            PrlDetailForJobCatRptList prlDetList = new PrlDetailForJobCatRptList();
            // With no job category selected, the empty list is returned rather than loaded without
            // a filter.
            if (JobCategoryOptions.JobCategoryMultiSelect.SelectedItemIdList.Count > 0)
            {
                prlDetList.Load(JobCategoryOptions.JobCategoryMultiSelect.SelectedItemIdList,
                    JobCategoryOptions.DateRange.StartDate, JobCategoryOptions.DateRange.EndDate);
            }
            return prlDetList;
        }

        protected override void LoadIncomeDeductList(PrlDetailIncomeRptList incomes, PrlDetailDeductRptList deducts, IList details)
        {
            List<int> IDs = new List<int>();
            // Every item in details must be a PrlDetailForJobCatRpt, because foreach casts each
            // one.
            foreach (PrlDetailForJobCatRpt detail in details)
            {
                IDs.Add(detail.Id);
            }
            deducts.LoadWithPayrollDetailIDs(IDs);
            incomes.LoadWithPayrollDetailIDs(IDs);
        }

        /// <summary>
        /// True for every column except RPTCOL_CDJOBDET_PENEARN.
        /// </summary>
        protected override bool IsNotPenEarningColumn(int columnID)
        {
            return columnID != JobCategoryDetColumns.RPTCOL_CDJOBDET_PENEARN;
        }
    }
}

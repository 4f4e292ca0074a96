/*
 * Base for project income report builders. It supplies the ProjectIncomeReportViewer and helpers
 * that work out opening balances. Start balances come from the project record for year indexes
 * 1000 and 1001, and from project history for any other index. The balance forward adds
 * transactions from SimplyBaseDate.NEWBDATE up to the day before the report start. The change
 * helper compares the last year's recorded start balance with the first year's start balance plus
 * the transactions in between. Results return through ref parameters, which callers must
 * initialize because some paths leave them unchanged.
 */
using System;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ProjectReports
{
    public abstract class ProjectIncomeReportBuilder : ProjectIncomeReportBuilderBase
    {
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            ReportDataViewer dataViewer = new ProjectIncomeReportViewer(data, descriptor, Options);
            return dataViewer;
        }

        #region Project Revenues and Expenses Report (from ProjRba.Rpt)

        // We need to set the start revenue and expense balance for given project
        protected void GetProjStartBalance(ProjectStartBalanceData projectData, int yearIndex, ref double revStartBal, ref double expStartBal)
        {
            // Index 1000 reads StartRevBalance and StartExpBalance, and 1001 reads the LY fields,
            // both from projectData. Any other index is looked up in project history.
            if (yearIndex == 1000)
            {
                revStartBal = projectData.StartRevBalance;
                expStartBal = projectData.StartExpBalance;
            }
            else if (yearIndex == 1001)
            {
                revStartBal = projectData.StartRevBalanceLY;
                expStartBal = projectData.StartExpBalanceLY;
            }
            else
            {
                GetProjHistBalance(projectData.ProjectId, yearIndex, ref revStartBal, ref expStartBal);
            }
        }

        protected void GetProjHistBalance(int projectId, int yearIndex, ref double startRevBal, ref double startExpBal)
        {
            // The index must pass the report-year assert and is narrowed to short for
            // ProjHistBalance. When Load fails, the ref balances keep their incoming values.
            SimplyAssert.IsValidReportYearIndex(yearIndex);
            ProjHistBalance projHist = new ProjHistBalance(projectId, (short)yearIndex);
            if (projHist.Load())
            {
                startRevBal = projHist.StartRevenueBalance;
                startExpBal = projHist.StartExpenseBalance;
            }
        }

        // We need to add period data for the period before the report
        protected void GetProjBalanceForward(ProjectStartBalanceData projectData, ref double revBalForward, ref double expBalForward)
        {
            // Starts from the start balance of the report's first year. It then adds every
            // transaction total from SimplyBaseDate.NEWBDATE to the day before the report start
            // date, so that date must have a value.
            GetProjStartBalance(projectData, this.StartYearIndex, ref revBalForward, ref expBalForward);

            ProjectSumAmountList projSumList = new ProjectSumAmountList();
            projSumList.LoadAcct(StartYearIndex, projectData.ProjectId,
                    SimplyBaseDate.NEWBDATE,
                    Options.DateRange.StartDate.Value.AddDays(-1),
                    this.SelectedAcctNumList);

            foreach (ProjectSumAmount projSum in projSumList)
            {
                // The two range checks are independent, so a total adds to revenue, to expense or
                // to both. Accounts in neither range are ignored.
                AcctNum acctNum = new AcctNum(projSum.AcctNum);
                bool isRevenue = AccountRanges.Instance.IsRevenueAcct(acctNum);
                bool isExpense = AccountRanges.Instance.IsExpenseAcct(acctNum);

                if (isRevenue)
                {
                    revBalForward += projSum.Total;
                }

                if (isExpense)
                {
                    expBalForward += projSum.Total;
                }
            }
        }

        // This calculation is to find out the approximate start balance in previous year(s)
        protected void GetChangeToBalanceForward(ProjectStartBalanceData projectData, ref double revChange, ref double expChange)
        {
            // When the report covers a single year there is nothing to adjust, and revChange and
            // expChange are left as passed in.
            if (this.StartYearIndex == this.EndYearIndex)
            {
                return;
            }

            // Find out the start balance in the first year
            double firstYearStartRevBalance = 0;
            double firstYearStartExpBalance = 0;
            GetProjStartBalance(projectData, this.StartYearIndex, ref firstYearStartRevBalance, ref firstYearStartExpBalance);

            // Find out the start balance in the last year
            double lastYearStartRevBalance = 0;
            double lastYearStartExpBalance = 0;
            GetProjStartBalance(projectData, this.EndYearIndex, ref lastYearStartRevBalance, ref lastYearStartExpBalance);

            // Find out the transaction total to the end of report period, from the beginning of the StartYearIndex
            DateTime? startDate = ReportHistoryUtil.CreateInstance(StartYearIndex).FiscalStartDate;
            DateTime? endDate = ReportHistoryUtil.CreateInstance(EndYearIndex).FiscalStartDate.Value.AddDays(-1);
            double totalRevChangeInPeriods = 0;
            double totalExpChangeInPeriods = 0;

            ProjectSumAmountList projSumList = new ProjectSumAmountList();
            ReportYearUtil yearUtil = new ReportYearUtil(startDate, endDate);
            bool hasMoreYears = yearUtil.NumYears > 0;

            // Loop through year(s)
            while (hasMoreYears)
            {
                projSumList.LoadAcct(yearUtil.CurrentYear, projectData.ProjectId, startDate, endDate, SelectedAcctNumList);

                foreach (ProjectSumAmount projSum in projSumList)
                {
                    AcctNum acctNum = new AcctNum(projSum.AcctNum);
                    bool isRevenue = AccountRanges.Instance.IsRevenueAcct(acctNum);
                    if (isRevenue)
                    {
                        totalRevChangeInPeriods += projSum.Total;
                    }
                    else if (AccountRanges.Instance.IsExpenseAcct(acctNum))
                    {
                        // Only accounts in the expense range count as expense here, as in
                        // GetProjBalanceForward, which checks the expense range.
                        totalExpChangeInPeriods += projSum.Total;
                    }
                }
                hasMoreYears = yearUtil.ProceedToNextYear();
            }

            // The change is how far the last year's recorded start balance differs from the
            // computed one. For example, a first-year start of 1000 plus 300 of revenue in
            // between, against a last-year start of 1250, gives revChange = 1250 - 1300 = -50.
            revChange = lastYearStartRevBalance - (firstYearStartRevBalance + totalRevChangeInPeriods);
            expChange = lastYearStartExpBalance - (firstYearStartExpBalance + totalExpChangeInPeriods);
        }
        #endregion Project Revenues and Expenses Report (from ProjRba.Rpt)
    }
}

/*
 * Supplies the multi-period trial balance report with its trial balance view builder and data
 * builder. It also builds the data options for one reported period, given that period's index.
 */
using System;
using System.Collections;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
	public class MPTrialBalanceRptBuilder : MPFinancialStmtReportBuilder
	{
		#region Protected methods
		protected override FinancialStateViewBuilderBase CreateViewBuilder()
		{
			return new MPTrialBalanceViewBuilder();
		}

        protected override FinancialStateDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
		{
			return new TrialBalanceDataBuilder(reportTypeUtil, numOfBalances);
		}

        protected override FinancialStateDataBuilderOptions CreateDataBuilderOptions(int index, bool buildDepartment, IList selectedDeptIDs)
		{
            // Every period shares this fixed start date and only the end date changes, so each
            // period runs from SimplyBaseDate.NEWBDATE to that period's month end.
            DateTime? startDate = SimplyBaseDate.NEWBDATE;
            DateTime? endDate = MPFinancialStmtReportOptions.PeriodsToReport[index];

            // The chosen period date moves to the end of its month before the fiscal year is
            // looked up, so a date partway through a month counts as the whole month.
            endDate = SimplyBaseDate.SetEndOfMonth(endDate);

            int fiscalYear = Company.Instance.GetFiscalYearFromDate(endDate);

            FinancialStateDataBuilderOptions option = new TrialBalanceDataBuilderOptions(index, fiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs, false);
			return option;
		}
		#endregion
	}
}

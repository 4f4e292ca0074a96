/*
 * Supplies the as-at date settings shared by consolidated balance-style reports, and plugs the
 * balance sheet view and data builders into the consolidated pipeline. The abstract builder turns
 * the options' as-at date into a data window that starts at a fixed base date. Its drill-down
 * instead runs from the company fiscal start to the same as-at date.
 */
namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	using System;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Support;
	using Simply.Domain.Reports.FinancialReports.FinancialStatements;

	public abstract class ConsdBalanceTrialRptBuilder : ConsdFinancialStmtReportBuilder
	{
		#region Override Functions
		protected override ConsdFinancialStmtDataBuilderOptions CreateDataBuilderOptions()
		{
			// Balances are built from a fixed base date, while drill-down below starts at the
			// company fiscal start.
			DateTime? beginDt = SimplyBaseDate.NEWBDATE;
			DateTime? endDt = (OptionsModel as ConsdBalanceTrialRptOptionsModel).AsAtDate.AsAtDate;
			int fiscalYear = 1000;
			return new ConsdFinancialStmtDataBuilderOptions(0, fiscalYear, beginDt, endDt);
		}

		protected override bool GetDLDrillDownDates(int column, out DateTime? startDate, out DateTime? endDate, out int fiscalYear)
		{
			startDate = Company.Instance.FiscalStart;
			endDate = (OptionsModel as ConsdBalanceTrialRptOptionsModel).AsAtDate.AsAtDate;
			fiscalYear = 1000;
			return true;
		}
		#endregion
	}

	public class ConsdBalanceSheetRptBuilder : ConsdBalanceTrialRptBuilder
	{
		#region Override Functions
		protected override FinancialStateViewBuilderBase CreateViewBuilder()
		{
			return new BalanceSheetViewBuilder();
		}

		protected override ConsdFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil,
			int numOfBalances)
		{
			return new ConsdBalanceSheetDataBuilder(reportTypeUtil, numOfBalances);
		}
		#endregion
	}

}

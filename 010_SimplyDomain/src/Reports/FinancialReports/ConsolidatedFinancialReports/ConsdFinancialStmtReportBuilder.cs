/*
 * Builds the raw rows for consolidated financial statements by running one data builder over every
 * balance column. CreateRawData sizes the builder with NumberOfBalancesPerRow and initializes it
 * with options from the subclass. It then fills consolidated, parent, selected-company and
 * other-companies balances in that column order, and common balances last. The same option flags
 * drive both the column count and the index assignment, so the two must stay in step.
 */
namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	using Sage.Simply.DataViewerFramework.Data;
	using Simply.Domain.Reports.FinancialReports.FinancialStatements;

	public abstract class ConsdFinancialStmtReportBuilder : FinancialStateReportBuilderBase
	{
		#region Abstrct Functions
		protected abstract ConsdFinancialStmtDataBuilderOptions CreateDataBuilderOptions();
		#endregion

		#region Override Properties
		protected ConsdFinancialStmtReportOptions ConsdFinancialStmtReportOptions
		{
			get { return OptionsModel as ConsdFinancialStmtReportOptions; }
		}

		protected override int NumberOfBalancesPerRow
		{
			get
			{
				// Column 0 holds the consolidated balance; e.g. parent included, two selected
				// companies and other companies gives 1 + 1 + 2 + 1 = 5 balances.
				int numOfBalancePerRow = 1;
				if (ConsdFinancialStmtReportOptions.SelectCompanies.IncludeParent)
					numOfBalancePerRow++;
				numOfBalancePerRow +=
					ConsdFinancialStmtReportOptions.SelectCompanies.SelectedItemIdList.Count;
				if (ConsdFinancialStmtReportOptions.SelectCompanies.IncludeOtherCompanies)
					numOfBalancePerRow++;
				return numOfBalancePerRow;
			}
		}
		#endregion

		#region Override Functions

		protected virtual ConsdFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
		{
			return new ConsdFinancialStmtDataBuilder(reportTypeUtil, numOfBalances);
		}

		protected override RawData CreateRawData()
		{
			ConsdFinancialStmtDataBuilderUtil consdFinancialStmtDataBuilderUtil = new ConsdFinancialStmtDataBuilderUtil();
			ConsdFinancialStmtDataBuilder consdFinancialStmtDataBuilder =
				CreateDataBuilder(consdFinancialStmtDataBuilderUtil, NumberOfBalancesPerRow);
			ConsdFinancialStmtDataBuilderOptions options = CreateDataBuilderOptions();
			consdFinancialStmtDataBuilder.Initialize(options, ProgressManager);
			consdFinancialStmtDataBuilder.BuildConsolidatedParentBalances(options);

			// Index 0 is already taken by the consolidated balances built above, so the
			// per-company columns begin at 1.
			int columnToStart = 1;
			if (ConsdFinancialStmtReportOptions.SelectCompanies.IncludeParent)
			{
				options.CurrentBalanceIndex = columnToStart++;
				consdFinancialStmtDataBuilder.BuildParentBalances(options);
			}

			int indexOfCompColsStart = columnToStart;
			foreach (int compID in ConsdFinancialStmtReportOptions.SelectCompanies.SelectedItemIdList)
			{
				options.CurrentBalanceIndex = columnToStart++;
				consdFinancialStmtDataBuilder.BuildCompBalances(options, compID);
			}

			if (ConsdFinancialStmtReportOptions.SelectCompanies.IncludeOtherCompanies)
			{
				// The other-companies column takes the next free index. The range
				// indexOfCompColsStart to columnToStart - 1 marks the selected-company columns,
				// e.g. 2 to 3 in the example above, with the parent at 1 and other companies at 4.
				options.CurrentBalanceIndex = columnToStart;
				consdFinancialStmtDataBuilder.BuildOtherCompBalances(options, indexOfCompColsStart, columnToStart - 1);
			}

			consdFinancialStmtDataBuilder.BuildCommonBalances();

			return new ListData(consdFinancialStmtDataBuilder.ReportDataLines);
		}
		#endregion
	}
}

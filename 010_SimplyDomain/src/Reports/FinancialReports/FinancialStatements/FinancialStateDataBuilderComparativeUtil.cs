namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System.Collections;

	using Sage.Simply.Common;
	using Sage.Simply.Domain.Entities;

	/// <summary>
	/// <para>This is a helper class for Comparative Reports. It's used for accessing all the data needed by comparative reports.</para>
	/// <para>Default DataBuilderOptions for this class are all non comparative reports and TrialBalance.</para>
	/// <para>This class accesses this year, last year and historical data when neccessary. This is decided by whether fiscal year is historical.</para>
	/// </summary>
	public class FinancialStateDataBuilderComparativeUtil : FinancialStateDataBuilderUtil
	{
		public FinancialStateDataBuilderComparativeUtil(){}

		/// <summary>
		/// Loads account data for the specified accounts.
		/// </summary>
		/// <param name="startAcctNums">The array of start account numbers.</param>
		/// <param name="endAcctNums">The array of end account numbers.</param>
		protected override void LoadAccountDataHelper(int[] startAcctNums, int[] endAcctNums)
		{
			AccountDataList.Load(startAcctNums, endAcctNums);
		}

		/// <summary>
		/// Load account start balances for historical comparative data.
		/// </summary>
		protected override FinancialStateAcctAmtList LoadAcctStartBalancesHist()
		{
			FinancialStateAcctAmtList acctStartBalancesList = new FinancialStateAcctAmtList();

			// Historical loads look up the history record for the options' fiscal year and load by
			// its id.
			HistoricalDates dates = HistoricalDates.FindHistoricalDates(DataBuilderOptions.FiscalYear);
			acctStartBalancesList.LoadComparativeStartBalancesHist(dates.Id);

			return acctStartBalancesList;
		}

		/// <summary>
		/// Load account journal entry totals for historical comparative data.
		/// </summary>
		protected override FinancialStateAcctAmtList LoadAcctJournalEntryTotalsHist()
		{
			// Asserts the year is historical; This Year and Last Year use the TYLY loaders.
			SimplyAssert.IsTrue(DataBuilderOptions.IsHistoricalYear,
				"Cannot get journal entry totals for This Year or Last Year in this method. Call LoadAcctJournalEntryTotalsTYLY instead!");

			// Here our assumption is that non-comparative utilities completely finished its job
			// Otherwise meaning of AcctStartBalanceList properety would be wrong
			HistoricalDates dates = HistoricalDates.FindHistoricalDates(DataBuilderOptions.FiscalYear);
			FinancialStateAcctAmtList acctJEsList = new FinancialStateAcctAmtList();
			acctJEsList.LoadComparativeJournalEntryTotalsHist(DataBuilderOptions.StartDate,
				DataBuilderOptions.EndDate, DataBuilderOptions.FiscalYear, dates.Id);
			return acctJEsList;
		}

		/// <summary>
		/// Load department relation for historical comparative data.
		/// </summary>
		protected override void LoadDeptRelDataHist(IList acctInternalIDs)
		{
			// Department relations load through the TYLY loader even on the historical path.
			DepartmentRelationDataList.LoadTYLY(acctInternalIDs);
		}

		/// <summary>
		/// Loads department data.
		/// </summary>
		protected override void LoadDepartmentDataHelper()
		{
			DepartmentDataList.Load();
		}

		/// <summary>
		/// Load department start balances for historical comparative data.
		/// </summary>
		protected override FinancialStateDeptAmtList LoadDeptStartBalancesHist()
		{
			FinancialStateDeptAmtList deptStartBalList = new FinancialStateDeptAmtList();
			IList acctInternalIDs = GetAcctInternalIDs();
			deptStartBalList.LoadComparativeStartBalancesHist(acctInternalIDs, DataBuilderOptions.FiscalYear);
			return deptStartBalList;
		}

		/// <summary>
		/// Load department journal entry totals for historical comparative data.
		/// </summary>
		protected override FinancialStateDeptAmtList LoadDeptJournalEntryTotalsHist()
		{
			SimplyAssert.IsTrue(DataBuilderOptions.IsHistoricalYear,
				"Cannot get journal entry totals for This Year or Last Year in this method. Call LoadDeptJournalEntryTotalsTYLY instead!");

			FinancialStateDeptAmtList deptJEList = new FinancialStateDeptAmtList();
			deptJEList.LoadComparativeJournalEntryTotalsHist(DataBuilderOptions.StartDate,
				DataBuilderOptions.EndDate, DataBuilderOptions.FiscalYear);
			return deptJEList;
		}

	}
}

namespace Simply.Domain.Reports
{
	/// <summary>
	/// Numbers the report options and builders share.
	/// </summary>
	public static class SimplyConstants
	{
		/// <summary>
		/// Fiscal year indexes, as Company.GetFiscalYearFromDate and ReportHistoryUtil.CreateInstance
		/// use them: 1000 for this year; the as-at date's other choice is stored as 1001, the
		/// other index those accept beside the historic years.
		/// </summary>
		public enum FinStates
		{
			ThisYear = 1000,
			NextYear = 1001
		}

		/// <summary>
		/// The first column ID that drills into the second comparative date.
		/// </summary>
		public enum ComparativeColumnSplit
		{
			/// <summary>
			/// The balances start after the first two dynamic columns (ReportColumns.SysEmptyCol + 2).
			/// </summary>
			TwoOrMoreColumns = 1002
		}

		/// <summary>
		/// Report centre templates a report opens in a mode of its own.
		/// </summary>
		public enum ReportID
		{
			BalanceSheetCompared = Sage.Simply.DataTypes.ReportID.BalanceSheetCompared
		}
	}
}

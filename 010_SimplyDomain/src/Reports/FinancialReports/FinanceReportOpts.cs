namespace Simply.Domain.Reports.FinancialReports
{
	/// <summary>
	/// Report options of the financial reports kept in the options' check box string
	/// (ReportOptionsData.Get/SetCheckBoxOption, 1-based). The slots are numbered from 1 in the
	/// order the cash flow projection options list them.
	/// </summary>
	public static class FinanceReportOpts
	{
		public enum CheckboxSelection
		{
			eIncludeInactive = 1,
			eIncOverdue,
			eIncRecurring,
			eIncRecurringCCSales,
			eIncPurchaseDisc,
			eIncSaleDisc
		}
	}
}

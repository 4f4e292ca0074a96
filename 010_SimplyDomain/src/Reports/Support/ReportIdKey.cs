namespace Simply.Domain.Reports
{
	/// <summary>
	/// Report IDs of the inventory transaction reports, as the report centre (ReportItem) lists
	/// them: 270 the detail report (ReportTypeIDs.InvtTransactionReport), 328 the summary.
	/// </summary>
	public enum ReportIdKey
	{
		rtInvtTransDetailReport = ReportTypeIDs.InvtTransactionReport,
		rtInventoryTransactionSummaryReport = 328
	}
}

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
	/// <summary>
	/// Journal entry type flags (tJourEnt nType) the general ledger passes to the entry query to
	/// leave out or keep adjusted and corrected entries: the values GeneralLedgerReportBuilder
	/// passes as numbers (32, 64).
	/// </summary>
	public static class JourEntry
	{
		public enum JETypeFlags
		{
			ADJUSTMENT = 32,
			CORRECTION = 64
		}
	}
}

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// How a journal entry came to be, as ReportHistoryUtil.GetJourEntEntryType gives it; the
	/// reports add a footnote for the entries posted in the accountant's copy and those imported.
	/// </summary>
	public enum JournalEntryType
	{
		JourEntNormal = 0,
		JourEntAcctCopy = 1,
		JourEntExcel = 2,

		// The journal entries report's names for the same kinds.
		AutoEntryPosted = JourEntAcctCopy,
		AutoEntryImport = JourEntExcel
	}
}

// Stands in for the legacy native host program's window manager (Sage.Simply.InteropToLegacy.SAWindowManager):
// the report drill-downs ask it to open a journal, ledger, lookup or report window of the host.
// There is no host program and no window to open, so each call only records the last request.
namespace Sage.Simply.InteropToLegacy
{
	using System;

	public static class SAWindowManager
	{
		/// <summary>The last drill-down asked for (its name), for a caller that looks.</summary>
		public static string LastRequest { get; private set; }

		public static void DrillToJournal(IntPtr reportHandle, DateTime date, int journalNum, int module,
			int journalType, string source, int bankAcctId, int drillToId, int transType)
		{
			LastRequest = "DrillToJournal";
		}

		public static void DrillToJournalBySrc(IntPtr reportHandle, int bookId, int drillToId, int reportType, string source)
		{
			LastRequest = "DrillToJournalBySrc";
		}

		public static void DrillToLedger(IntPtr reportHandle, int bookId, int drillToId)
		{
			LastRequest = "DrillToLedger";
		}

		public static void DrillToITJournal(IntPtr reportHandle, int drillToId)
		{
			LastRequest = "DrillToITJournal";
		}

		public static void DrillToOrderJournal(string orderNum, int bookId)
		{
			LastRequest = "DrillToOrderJournal";
		}

		public static void DrillToLookup(IntPtr reportHandle, int bookId, int drillToId, int empId, int lookupBookId, int flags)
		{
			LastRequest = "DrillToLookup";
		}

		public static void DrillToRCEntry(IntPtr reportHandle, int bookId, int rcJournalType, int drillToId,
			DateTime updateDate, DateTime updateTime, string userId, string orgId)
		{
			LastRequest = "DrillToRCEntry";
		}

		public static void DrillToSerialNumbersWin(IntPtr reportHandle, bool readOnly, int inventoryId, int serialNumberId, bool useInvLocations)
		{
			LastRequest = "DrillToSerialNumbersWin";
		}

		public static void DrillToProjectAllocationDetailReport(IntPtr reportHandle, int projectId)
		{
			LastRequest = "DrillToProjectAllocationDetailReport";
		}
	}
}

// Stands in for the legacy native host program's home window (Sage.Simply.InteropToLegacy.SAHomeWindow).
// Only the members the project's code calls.
namespace Sage.Simply.InteropToLegacy
{
	public static class SAHomeWindow
	{
		/// <summary>True once the host has been told to show no more messages.</summary>
		private static bool s_supressAllMsgs;

		/// <summary>
		/// Tells the host to show no more messages (called on a forced shut down).
		/// </summary>
		public static void SetSupressAllMsgs()
		{
			s_supressAllMsgs = true;
		}

		/// <summary>
		/// Whether the host has the given book (journal or ledger window) open. There is no host
		/// window here, so none is open.
		/// </summary>
		public static bool IsBookOpened(int bookId)
		{
			return false;
		}

		/// <summary>Whether an accountant's copy of the open company exists (the host keeps track of it; none here).</summary>
		public static bool AccountantCopyExists()
		{
			return false;
		}

		/// <summary>Whether the host's report centre shows the report type. The host filters nothing here.</summary>
		public static bool ReportVisible(int reportType)
		{
			return true;
		}

		/// <summary>Whether the host's report centre lets the report type be opened. The host filters nothing here.</summary>
		public static bool ReportEnabled(int reportType)
		{
			return true;
		}

		/// <summary>The book, mode and module the host's home window shows (-1: none).</summary>
		public static int BookId { get; private set; }
		public static int Mode { get; private set; }
		public static int ModuleId { get; private set; }

		public static void SetBookId(int bookId)
		{
			BookId = bookId;
		}

		public static void SetMode(int mode)
		{
			Mode = mode;
		}

		public static void SetModuleId(int moduleId)
		{
			ModuleId = moduleId;
		}

		/// <summary>
		/// Tells the host's home window to give a new ledger record an icon for every user. There
		/// is no home window here to hold icons: nothing to do, success.
		/// </summary>
		public static bool AddIconIndexForAllUsers(System.IntPtr window, int module, int id)
		{
			return true;
		}

		/// <summary>Tells the host's home window to drop a deleted ledger record's icon (none held here).</summary>
		public static bool RemoveIconIndexForAllUsers(System.IntPtr window, int module, int id)
		{
			return true;
		}

		/// <summary>
		/// The host's check of the chart of accounts' order (headings, totals, subtotals). The host
		/// holds no chart of its own here, so it finds no error: true, with no message or line.
		/// </summary>
		public static bool TestAcctOrder(ref string message, ref int errorLineNumber)
		{
			return true;
		}

		/// <summary>
		/// Asks the host to search its local help for the text. There is no local help here:
		/// nothing is shown.
		/// </summary>
		public static void DoSearchHelpExt(System.IntPtr window, string searchText)
		{
		}

		/// <summary>
		/// Whether the host shows its renew-payroll-service menu. No payroll service subscription
		/// is known here, so it does not.
		/// </summary>
		public static bool DoRenewAutoPayrollMenuVisible()
		{
			return false;
		}
	}
}

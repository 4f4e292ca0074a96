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

		/// <summary>The text of the last offline help search the host was asked for.</summary>
		private static string s_lastHelpSearch;

		/// <summary>
		/// Asks the host to search its offline help for searchText (the host has no help here).
		/// </summary>
		public static void DoSearchHelpExt(System.IntPtr window, string searchText)
		{
			s_lastHelpSearch = searchText;
		}
	}
}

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
	}
}

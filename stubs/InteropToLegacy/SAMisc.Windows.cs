// Stands in for the legacy native host program's miscellaneous calls (Sage.Simply.InteropToLegacy.SAMisc):
// the host's window, print and key-code state that the home window menus and the journals ask about.
// There is no host program here: no window, graph or print job of its own is open, and no key code
// or payroll id was entered in it.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAMisc
	{
		/// <summary>Whether the host has any window other than the home window open.</summary>
		public static bool IsWindowOpen()
		{
			return false;
		}

		/// <summary>Whether the host has a graph window open.</summary>
		public static bool IsGraphOpen()
		{
			return false;
		}

		/// <summary>Whether the host is printing.</summary>
		public static bool IsPrintJob()
		{
			return false;
		}

		/// <summary>Whether a product key code was entered in the host.</summary>
		public static bool IsKeycodeEntered()
		{
			return false;
		}

		/// <summary>Whether the host's product cannot be upgraded to a higher edition.</summary>
		public static bool CannotBeUpgraded()
		{
			return true;
		}

		/// <summary>Whether a payroll service id was entered in the host.</summary>
		public static bool IsPayrollIDEntered()
		{
			return false;
		}

		/// <summary>Whether the host's payroll service id has expired.</summary>
		public static bool IsPayrollIDExpired()
		{
			return true;
		}

		/// <summary>
		/// Whether the host's inventory ledger window shows the item with unsaved changes. The host
		/// has no inventory ledger window open here.
		/// </summary>
		public static bool IsInvOpenAndDirtyOnInvLed(System.IntPtr window, string partCode)
		{
			return false;
		}
	}
}

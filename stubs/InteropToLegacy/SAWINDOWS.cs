// Stands in for the legacy native host program's window numbers (Sage.Simply.InteropToLegacy.SAWINDOWS).
// Only the ledger windows the project's code names; their numbers are the host's list types that
// SADataSync.ReloadLSTRecord takes (1 vendors, 2 customers, as MODULES.VEN and MODULES.CEN).
namespace Sage.Simply.InteropToLegacy
{
	public enum SAWINDOWS
	{
		SAWINDOW_VENDOR = 1,
		SAWINDOW_CUSTOMER = 2,
	}
}

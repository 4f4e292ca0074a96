// Stands in for the legacy native host program's list record types (Sage.Simply.InteropToLegacy.eLIST_REC_TYPE),
// the list ids passed to SADataSync.ReloadLSTRecord. Only VENDOR is called; its number follows the list
// ids the other callers pass (0 accounts, 2 customers), the rest of the host's numbers are unknown.
namespace Sage.Simply.InteropToLegacy
{
	public enum eLIST_REC_TYPE
	{
		VENDOR = 1
	}
}

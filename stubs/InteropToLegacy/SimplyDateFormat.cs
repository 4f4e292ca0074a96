// Stands in for the legacy native host program's date format ids (Sage.Simply.InteropToLegacy.SimplyDateFormat),
// the ids a company stores for its short and long date formats. The host's own numbers are unknown; these
// follow the pattern ids DateFormat (001 Support) reads the stored setting with (short 1-6, long 1-4).
namespace Sage.Simply.InteropToLegacy
{
	public enum SimplyDateFormat
	{
		MDY2 = 1,
		MDY4 = 2,
		DMY2 = 3,
		DMY4 = 4,
		YMD = 5,
		YYYYMD = 6,
		LMDY2 = 1,
		LMDY4 = 2,
		LDMY2 = 3,
		LDMY4 = 4
	}
}

// Stands in for the legacy native host program's date separator ids (Sage.Simply.InteropToLegacy.DateSeparator).
// The host's own numbers are unknown; these follow the separator ids of DateFormat (001 Support).
namespace Sage.Simply.InteropToLegacy
{
	public enum DateSeparator
	{
		SLASHS = 1,
		DASH = 2,
		PERIOD = 3,
		SPACE = 4
	}
}

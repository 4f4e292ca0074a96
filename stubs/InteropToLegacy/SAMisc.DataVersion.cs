// Stands in for the legacy native host program's miscellaneous calls (Sage.Simply.InteropToLegacy.SAMisc):
// the data version the host was built for.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAMisc
	{
		/// <summary>
		/// The data version number the host program was built for (e.g. 17500). There is no host here,
		/// so no version is known: the stand-in reports 0.
		/// </summary>
		public static int GetDataVersoin()
		{
			return 0;
		}
	}
}

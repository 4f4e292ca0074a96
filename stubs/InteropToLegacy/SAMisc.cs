// Stands in for the legacy native host program's miscellaneous calls (Sage.Simply.InteropToLegacy.SAMisc).
// Partial: this file holds the calls on the open-company path (edition factory); other callers' members
// go in files SAMisc.<Topic>.cs beside it.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAMisc
	{
		/// <summary>True while the host shows its home window in the classic view.</summary>
		private static bool s_classicView;

		/// <summary>
		/// The company file open in the host's own window. There is no host window here, so no
		/// file is open in it: the name is empty.
		/// </summary>
		public static string GetFileName()
		{
			return string.Empty;
		}

		/// <summary>Tells the host whether to show its home window in the classic view.</summary>
		public static void SetClassicView(bool classicView)
		{
			s_classicView = classicView;
		}

		/// <summary>Whether the host shows its home window in the classic view.</summary>
		public static bool IsClassicView()
		{
			return s_classicView;
		}
	}
}

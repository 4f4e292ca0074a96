// Stands in for the legacy native host program's database access (Sage.Simply.InteropToLegacy.SADatabaseAccess):
// the members beyond those in SADatabaseAccess.cs that the project's code calls.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SADatabaseAccess
	{
		/// <summary>
		/// The host's part of a forced shut down: it lets go of the company database.
		/// </summary>
		public static void ForceShutDownSimply()
		{
			CloseDatabase();
		}
	}
}

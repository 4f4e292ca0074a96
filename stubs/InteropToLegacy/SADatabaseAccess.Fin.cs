// Stands in for the legacy native host program's open company database (Sage.Simply.InteropToLegacy.SADatabaseAccess):
// the connection OpenDatabase made, for the host's own report calculations (SAReport.Fin.cs).
namespace Sage.Simply.InteropToLegacy
{
	using MySql.Data.MySqlClient;

	public static partial class SADatabaseAccess
	{
		/// <summary>The company database the host has open; null when none is.</summary>
		internal static MySqlConnection OpenConnection
		{
			get { return s_connection; }
		}
	}
}

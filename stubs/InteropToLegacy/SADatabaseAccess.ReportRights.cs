// Stands in for the legacy native host program's database access (Sage.Simply.InteropToLegacy.SADatabaseAccess):
// the host's writing of a user's or role's report rights (tUsrRpt, tUsrRRpt) to the company database it has open.
namespace Sage.Simply.InteropToLegacy
{
	using MySql.Data.MySqlClient;

	public static partial class SADatabaseAccess
	{
		/// <summary>Deletes every report right of the user. False when no database is open or the delete fails.</summary>
		public static bool RemoveUserRptAccessTrans(int userId)
		{
			return RunRptAccess("DELETE FROM tUsrRpt WHERE lUserId = @id", userId, 0, 0, false);
		}

		/// <summary>Adds the user's right on one report type. False when no database is open or the insert fails (e.g. the key exists).</summary>
		public static bool AddUserRptAccessTrans(int userId, int reportId, short access)
		{
			return RunRptAccess("INSERT INTO tUsrRpt (lUserId, lReportId, nAccess) VALUES (@id, @report, @access)", userId, reportId, access, true);
		}

		/// <summary>Deletes every report right of the user role.</summary>
		public static bool RemoveUserRoleRptAccessTrans(int userRoleId)
		{
			return RunRptAccess("DELETE FROM tUsrRRpt WHERE lUsrRoleId = @id", userRoleId, 0, 0, false);
		}

		/// <summary>Adds the user role's right on one report type.</summary>
		public static bool AddUserRoleRptAccessTrans(int userRoleId, int reportId, short access)
		{
			return RunRptAccess("INSERT INTO tUsrRRpt (lUsrRoleId, lReportId, nAccess) VALUES (@id, @report, @access)", userRoleId, reportId, access, true);
		}

		private static bool RunRptAccess(string sql, int id, int reportId, short access, bool oneRow)
		{
			if (s_connection == null)
			{
				return false;
			}
			using (MySqlCommand command = new MySqlCommand(sql, s_connection))
			{
				command.Parameters.AddWithValue("@id", id);
				command.Parameters.AddWithValue("@report", reportId);
				command.Parameters.AddWithValue("@access", access);
				try
				{
					int rows = command.ExecuteNonQuery();
					return !oneRow || rows == 1;
				}
				catch (MySqlException)
				{
					return false;
				}
			}
		}
	}
}

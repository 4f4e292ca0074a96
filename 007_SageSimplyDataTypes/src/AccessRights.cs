namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Summary description for AccessRights.
	/// </summary>
	public enum AccessRights
	{
		/// <summary>
		/// Values 1, 2 and 4 are bit flags: BACCESS is 3 and AACCESS is 7. NORIGHTS, RDRIGHTS and
		/// RWRIGHTS reuse 0, 1 and 2, so they equal NACCESS, VACCESS and EACCESS.
		/// </summary>
		NACCESS = 0, 	// No access
		VACCESS = 1,   // View Rights
		EACCESS = 2,    // Modify Rights
		RACCESS = 4,   // Report Rights
		BACCESS = 1 + 2,   // View+Modify, 
		AACCESS = 1 + 2 + 4,   // View+Modify+Report
		NORIGHTS = 0,
		RDRIGHTS = 1,
		RWRIGHTS = 2,
	}
}

namespace Simply.Domain.Security
{
	/// <summary>
	/// A report right as stored in nAccess (tUsrRpt, tUsrRRpt): the grid's no and full access
	/// (ReportAccessGridLine.NOACCESS, FULLACCESS).
	/// </summary>
	public enum Access
	{
		NO = 0,
		FULL = 1
	}

	/// <summary>
	/// The owner of a rights list whose rights are not edited: the administrator, the first user a
	/// company is made with (id 1; the number is not known from elsewhere).
	/// </summary>
	public enum View
	{
		ADMN = 1
	}
}

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// Payroll status of a time slip line (nPayStatus) as the time and billing report filters on
	/// it; 0 is a line that cannot be paid.
	/// </summary>
	public enum PayrollStatus
	{
		paid = 1,
		notPaid = 2
	}
}

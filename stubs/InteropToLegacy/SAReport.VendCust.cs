// Stands in for the legacy native host program's shared-mode payroll totals (Sage.Simply.InteropToLegacy.SAReport).
// In shared (multi-user) mode the host keeps each employee's running year-to-date amounts in memory;
// without the host there are none, so the amounts are zero.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAReport
	{
		/// <summary>The employee's year-to-date gross pay, deductions and net pay the host holds.</summary>
		public static void GetYtdAmounts(int empId, out double gross, out double deduct, out double net)
		{
			gross = 0;
			deduct = 0;
			net = 0;
		}
	}
}

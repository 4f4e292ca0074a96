// Stands in for the legacy native host program's payroll feature check (Sage.Simply.InteropToLegacy.SAMisc).
// The host enables the payroll features only for a company with a payroll service id entered and
// in force; no payroll service id was entered in it here (see IsPayrollIDEntered), so they stay off.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAMisc
	{
		/// <summary>Whether the host's payroll service lets the payroll features run.</summary>
		public static bool CanEnablePayrollFeatures()
		{
			return IsPayrollIDEntered() && !IsPayrollIDExpired();
		}
	}
}

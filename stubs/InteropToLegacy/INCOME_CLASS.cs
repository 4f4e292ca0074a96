// Stands in for the legacy native host program's payroll income class enum
// (Sage.Simply.InteropToLegacy.INCOME_CLASS): the kinds of payroll income. Only the members the
// entities name; an income setting stores its kind as a number, read back through this enum.
namespace Sage.Simply.InteropToLegacy
{
	public enum INCOME_CLASS : short
	{
		INCOME_SALARY,
		INCOME_HOURLY,
		INCOME_DESIGNATED_PAY,
		INCOME_DESIGNATED_HOUR,
		BENEFITS,
		REIMBURSEMENT
	}
}

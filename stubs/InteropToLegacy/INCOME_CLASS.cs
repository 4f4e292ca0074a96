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
		REIMBURSEMENT,

		// The names the domain models (010) use for these kinds, and the kinds only they name.
		AUTOMATIC = 6,
		CLASS_DIFF_RATE = 7,
		CLASS_HOURLY = INCOME_HOURLY,
		CLASS_OTHER = 8,
		CLASS_REIMB = REIMBURSEMENT,
		CLASS_SALARY = INCOME_SALARY,
		COMMISSION_INCOME = 9,
		EARNINGSRATE = 10,
		HOURLY = INCOME_HOURLY,
		HOURLY_UNITS = INCOME_HOURLY,
		ONEPERIOD = 11,
		SALARIED = INCOME_SALARY,
		UNIT_OF_SALES_INCOME = 12,
		WAGES = 13,
	}
}

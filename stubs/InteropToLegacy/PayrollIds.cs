// Stands in for the legacy native host program's payroll enums (Sage.Simply.InteropToLegacy):
// province codes and the income and deduction IDs the entities name. Where the entities give the
// number (IncomePrlSetting/DeductPrlSetting constants, the stored province numbering of
// CanProvinceEnum) it is used; the tip incomes and employer matches have no slot among the
// numbered IDs and take the stand-in's own numbers after them.
namespace Sage.Simply.InteropToLegacy
{
	public enum PROVINCE_NUM : short
	{
		CODE_AB = 0,
		CODE_NS = 6,
		CODE_QUE = 9
	}

	public enum SimplyIncomeID
	{
		IID_BENEFIT = 2,
		IID_VACATION = 5,
		IID_REGULAR = 6,
		IID_FEDTAXTIP = 29,
		IID_PROVTAXTIP = 30,
		IID_QUEBEC_TIPS = 31
	}

	public enum SimplyDeductID
	{
		DID_CPP = 2,
		DID_EMPLOYERMATCH1 = 30,
		DID_EMPLOYERMATCH2 = 31
	}
}

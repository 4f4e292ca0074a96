namespace Sage.Simply.Domain.DataTypes
{
	/// <summary>
	/// The five account groups, numbered as AccountGroup.SimplyAcctGroup numbers them (1 asset to
	/// 5 expense). The conversion code names them two ways; each pair is one value.
	/// </summary>
	public enum AcctGroup : short
	{
		ASSETS = 1,
		LIAB = 2,
		EQTY = 3,
		REVENUE = 4,
		EXPENSES = 5,

		Asset = ASSETS,
		Liability = LIAB,
		Equity = EQTY,
		Income = REVENUE,
		Expense = EXPENSES
	}
}

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Revenue and expense account classes (the account's AcctClass) under the names the forecast
	/// report groups them by. The numbers are the class codes of the revenue and expense account groups
	/// (RevenueAcctGroup(Pro), ExpenseAcctGroup(Pro)). The *_Invisible names are the classes the
	/// professional chart adds that have no name of their own here; each takes the class of the same
	/// kind (the basic class of that kind, or the professional class the report files with it).
	/// </summary>
	public enum AccountClass : short
	{
		AccountClassOperatingRevenue = RevenueAcctGroupPro.CLREVOPERATING,
		AccountClassOperatingRevenue_Invisible = RevenueAcctGroup.CLREV,
		AccountClassFarmRevenue = RevenueAcctGroupPro.CLREVFARMING,
		AccountClassOtherRevenue = RevenueAcctGroupPro.CLREVNONOPERATING,
		AccountClassOtherRevenue_Invisible = RevenueAcctGroup.CLOTHERREV,
		AccountClassGain = RevenueAcctGroupPro.CLGAIN,
		AccountClassGain_Invisible = RevenueAcctGroupPro.CLEXTRAGAIN,

		AccountClassCostOfGoodsSold = ExpenseAcctGroup.CLCOSTGOOD,
		AccountClassOperatingExpense = ExpenseAcctGroupPro.CLEXPOPERATING,
		AccountClassOperatingExpense_Invisible = ExpenseAcctGroup.CLEXP,
		AccountClassGeneralAndAdminExpense = ExpenseAcctGroup.CLGENADMINEXP,
		AccountClassGeneralAndAdminExpense_Invisible = ExpenseAcctGroupPro.CLEXPAMORTDEP,
		AccountClassFarmExpense_Invisible = ExpenseAcctGroupPro.CLEXPBADDEBT,
		AccountClassPayroll = ExpenseAcctGroup.CLPAYEXP,
		AccountClassPayroll_Invisible = ExpenseAcctGroupPro.CLEMPBENEFITS,
		AccountClassOtherExpense = ExpenseAcctGroupPro.CLEXPNONOPERATING,
		AccountClassOtherExpense_Invisible = ExpenseAcctGroupPro.CLEXPINTEREST,
		AccountClassIncomeTax_Invisible = ExpenseAcctGroupPro.CLEXPINCOMETAX,
		AccountClassLoss = ExpenseAcctGroupPro.CLLOSS,
		AccountClassLoss_Invisible = ExpenseAcctGroupPro.CLEXTRALOSS
	}

	/// <summary>
	/// The income-statement sections a revenue or expense account falls in (the forecast report's
	/// account groups); not knowable from the code, numbered in the order the income statement lists them.
	/// </summary>
	public enum AccountIncomeClass
	{
		Operating_revenue = 0,
		Cost_of_sales = 1,
		Operating_expenses = 2,
		Other_revenue = 3,
		Other_expenses = 4
	}
}

namespace Sage.Simply.Domain.Entities
{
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

namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Report IDs of the report centre (the numbers the home window's report shortcuts use).
	/// </summary>
	public enum ReportID
	{
		BalanceSheet = 240,
		MP_BalanceSheet = 297,
		MP_IncomeStatement = 298,
		BalanceSheetCompared = 416,
		GMIncomeStatement2Column = 418
	}
}

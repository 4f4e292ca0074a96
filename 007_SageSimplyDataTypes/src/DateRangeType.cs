namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Common-language date ranges the report templates start with, in the numbers of the report
	/// date ranges (CommonLanguageDate.DateRange): PERIOD, the current period, is this month (4).
	/// </summary>
	public enum DateRangeType
	{
		PERIOD = 4
	}
}

namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	/// How a report's dates are worded: a date range or an as-at date. Either starts the
	/// common-language date choice at the custom dates the report sets.
	/// </summary>
	public enum ReportDateStringType
	{
		DateRange = (int)CommonLanguageDate.DateRange.CUSTOM,
		AsAtDate = (int)CommonLanguageDate.DateRange.CUSTOM,
	}
}

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Date range IDs a drill-down sets on the target's common language date: the as-at date is
	/// the custom range (ReportDateStringType.AsAtDate), so the date set on the target is used.
	/// </summary>
	public enum DateRangeType
	{
		AsAtDate = ReportDateStringType.AsAtDate
	}
}

/*
 * Supplies the options title, the inactive and internal texts with their enable states, and the
 * list type name.
 */
namespace Simply.Domain.Reports.ListReports
{
	public interface IAllListReportInfo
	{
        string ReportOptionsTitle { get; }
		string IncludeInactiveText { get; }
		bool IncludeInactiveEnable { get; }
		string IncludeInternalText { get; }
		bool IncludeInternalEnable { get; }
		string ListTypeName { get; }
	}
}

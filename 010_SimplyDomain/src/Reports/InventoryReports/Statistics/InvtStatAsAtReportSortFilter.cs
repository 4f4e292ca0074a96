using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Sort/Filter options for Inventory Status As At report
	/// </summary>
	public class InvtStatAsAtReportSortFilter : InvtStatReportSortFilterBase<InvtStatAsAtReportSortFilter>
	{
	}
}

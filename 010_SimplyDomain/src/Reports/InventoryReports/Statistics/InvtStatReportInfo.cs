/*
 * Describes the summarized inventory status report by pairing InvtStatRptBuilder with
 * InvtStatReportColumns and using InvtStatReportSortFilter, which adds last-year and last-sold
 * filter fields to the shared ones. ShowHideColumns hides the location group column according to
 * the selection, and both COGS columns for service-only selections.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Reports.InventoryReports.Support;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Container storage class that holds report builder, type and description. Used to
	/// compare reports
	/// </summary>
	public class InvtStatReportInfo : ReportInfoConcreteGeneric<InvtStatRptBuilder, InvtStatReportColumns>
	{
		public InvtStatReportInfo(ReportOptionsModel option)
			: base(option, "ExpFiles", "ITEMDET_FILE", "Invrep", "INVDETAIL", 268,
			SIMPLY_BOOK_ID.BID_INVENT)
		{
		}

		public override ReportSortFilter CreateReportSortFilter()
		{
			return new InvtStatReportSortFilter();
		}

		public override void ShowHideColumns()
		{
			ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
			InvtStatRptOptions options = OptionsModel as InvtStatRptOptions;
			columns.HideColumn((int) InvtStatReportColumns.ColumnTypes.LocationGroup,
				InventoryHelper.HideLocationBasedInvtSelect(options.InvtSelectWithLocUnit));
			bool isServiceOrNonIV = false;
			isServiceOrNonIV = options.InvtSelectWithLocUnit.HasOnlyService ||
				options.InvtSelectWithLocUnit.InventoryType == (int)InvTypeBasedInvtSelect.ONLY_SERVICE;
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumYTDCOGS, isServiceOrNonIV);
			// This version keeps the prior-period columns visible, so prior COGS also has to be
			// hidden for service-only selections.
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumPriorCOGS, isServiceOrNonIV);
		}
	}
}

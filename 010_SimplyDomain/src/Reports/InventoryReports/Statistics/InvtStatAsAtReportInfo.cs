/*
 * Describes the "as at" version of the inventory status report by pairing InvtStatAsAtRptBuilder
 * with the shared InvtStatReportColumns and supplying its own sort/filter. The title gets an extra
 * localized suffix, while the caption keeps the unsuffixed base title. ShowHideColumns reads
 * column set 0 and the InvtStatRptOptions to hide the columns that do not apply.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Simply.Domain.Reports.InventoryReports.Support;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Container storage class that holds report builder, type and description. Used to
	/// compare reports
	/// </summary>
	public class InvtStatAsAtReportInfo : ReportInfoConcreteGeneric<InvtStatAsAtRptBuilder, InvtStatReportColumns>
	{
		public InvtStatAsAtReportInfo(ReportOptionsModel option)
			: base(option, "ExpFiles", "ITEMDETASAT_FILE", "Invrep", "INVDETAIL", 321,
			SIMPLY_BOOK_ID.BID_INVENT)
		{
		}

		public override ReportSortFilter CreateReportSortFilter()
		{
			return new InvtStatAsAtReportSortFilter();
		}

		/// <summary>
		/// Gets the as at title.
		/// </summary>
		public override string ReportTitle
		{
			get
			{ return base.ReportTitle + " " + SimplyLanguage.Instance.GetString("Vencenag", "VENCENASAT"); }
		}

		public override string ReportCaption
		{
			// Returns base.ReportTitle rather than this class's ReportTitle, so the caption never
			// carries the suffix that the title override appends.
			get { return base.ReportTitle; }
		}

		public override void ShowHideColumns()
		{
			ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
			InvtStatRptOptions options = OptionsModel as InvtStatRptOptions;
			columns.HideColumn((int) InvtStatReportColumns.ColumnTypes.LocationGroup,
				InventoryHelper.HideLocationBasedInvtSelect(options.InvtSelectWithLocUnit));
			bool isServiceOrNonIV = false;
			// A selection counts as service-only either through HasOnlyService or through an
			// inventory type equal to ONLY_SERVICE. In that case the YTD COGS column is hidden.
			isServiceOrNonIV = options.InvtSelectWithLocUnit.HasOnlyService ||
				options.InvtSelectWithLocUnit.InventoryType == (int)InvTypeBasedInvtSelect.ONLY_SERVICE;
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumYTDCOGS, isServiceOrNonIV);
			// always hide the prior period columns for the as at version
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumPrNumTx, true);
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumPrUntSld, true);
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumPrAmtSld, true);
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumPriorCOGS, true);
			// The last-sold date and the prior quantity unit column are hidden here as well,
			// whatever the options.
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.MaxLastSold, true);
			columns.HideColumn((int)InvtStatReportColumns.ColumnTypes.SumPrQtySld, true);
		}
	}
}

/*
 * Describes the inventory sales summary report to the reporting framework: its localized title and
 * export file name, a fixed report ID, one column set and the summary builder. ShowHideColumns
 * runs the base column logic first. It then hides cost, profit and profit ratio for the Service
 * inventory type, and hides or shows the location code column from the location settings.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Sales {
	public class InventorySalesSummaryInfo : InventoryReportInfoBase {
		public InventorySalesSummaryInfo(ReportOptionsModel option)
			: base(option) {
		}

		public override string ExportFileName {
			get { return SimplyLanguage.Instance.GetString("Expfiles", "INVSALESUM_FILE"); }
		}

		public override string ReportTitle {
			get { return SimplyLanguage.Instance.GetString("InvSale", "ISSALSUMREP"); }
		}

		public override int CreateReportID() {
			return 329;
		}

		public override IBasicList CreateReportColumnsColl() {
			IBasicList columnsColl = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<ReportColumns>();
			columnsColl.Add(new InventorySalesSummaryColumns());

			return columnsColl;
		}

		public override ReportBuilder CreateReportBuilder() {
			return new InvtSalesSummaryBuilder();
		}

		public override void ShowHideColumns() {
			base.ShowHideColumns();

			// Index 0 is the single set added in CreateReportColumnsColl.
			ReportColumns reportColumns = ReportColumnsColl[0] as ReportColumns;
			bool hidProfit = (OptionsModel as InventorySalesOptionModel).InvtSelectWithLocUnit.InventoryType == InvtLocUnitSumDetOptionsModel.RadioBtns.Service;
			if (reportColumns != null) {
				reportColumns.HideColumn((int)InventorySalesSummaryColumns.Columns.COGS, hidProfit);
				reportColumns.HideColumn((int)InventorySalesSummaryColumns.Columns.Profit, hidProfit);
				reportColumns.HideColumn((int)InventorySalesSummaryColumns.Columns.ProfitRatio, hidProfit);
				// Location code is shown only when location info is on and rows are not grouped by
				// location. For example, ShowLocationInfo true with GroupByLocation true hides it,
				// because each location group already names its location.
				reportColumns.HideColumn((int)InventorySalesSummaryColumns.Columns.LocationCode, !(OptionsModel as InventorySalesOptionModel).InvtSelectWithLocUnit.ShowLocationInfo || (OptionsModel as InventorySalesOptionModel).InvtSelectWithLocUnit.GroupByLocation);
			}
		}
	}
}

/*
 * Describes the inventory sales detail report to the reporting framework: its localized title and
 * export file name, a fixed report ID, one column set, and the detail sort filter and builder that
 * produce the rows. ShowHideColumns runs the base column logic first. It then hides or shows the
 * cost, profit and profit-ratio columns according to whether the inventory type chosen in the
 * options is Service.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Sales {
	public class InventorySalesDetailInfo : InventoryReportInfoBase {
		public InventorySalesDetailInfo(ReportOptionsModel option)
			: base(option) {
		}

		public override string ExportFileName {
			get { return SimplyLanguage.Instance.GetString("Expfiles", "INVSALE_FILE"); }
		}

		public override string ReportTitle {
			get { return SimplyLanguage.Instance.GetString("InvSale", "ISSALDETREP"); }
		}

		public override int CreateReportID() {
			return 269;
		}

		public override IBasicList CreateReportColumnsColl() {
			IBasicList columnsColl = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<ReportColumns>();
			columnsColl.Add(new InventorySalesDetailColumns());

			return columnsColl;
		}

		public override ReportSortFilter CreateReportSortFilter() {
			ReportSortFilter rsf = new InvtSalesDetSortFilter();
			return rsf;
		}

		public override ReportBuilder CreateReportBuilder() {
			return new InvtSalesDetailBuilder();
		}

		public override void ShowHideColumns() {
			base.ShowHideColumns();

			// CreateReportColumnsColl adds exactly one column set, so index 0 is that set; the
			// as-cast yields null if something else sits there, and then nothing is hidden.
			ReportColumns reportColumns = ReportColumnsColl[0] as ReportColumns;
			// The cast assumes OptionsModel is an InventorySalesOptionModel. The same flag goes to
			// all three calls, so leaving Service shows the columns again.
			bool hidProfit = (OptionsModel as InventorySalesOptionModel).InvtSelectWithLocUnit.InventoryType == InvtLocUnitSumDetOptionsModel.RadioBtns.Service;

			if (reportColumns != null) {
				reportColumns.HideColumn((int)InventorySalesDetailColumns.Columns.COGS, hidProfit);
				reportColumns.HideColumn((int)InventorySalesDetailColumns.Columns.Profit, hidProfit);
				reportColumns.HideColumn((int)InventorySalesDetailColumns.Columns.ProfitRatio, hidProfit);
			}
		}
	}
}

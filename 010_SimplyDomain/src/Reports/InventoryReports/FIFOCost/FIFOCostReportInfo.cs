/*
 * Describes the FIFO cost report to the report framework: its title, export file name, report ID
 * 440, a single FIFOCostReportColumns set, its sort filter and the builder that produces it.
 */
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.FIFOCost 
{
	public class FIFOCostReportInfo : InventoryReportInfoBase
	{
		public FIFOCostReportInfo(ReportOptionsModel option) : base(option) { }

		public override string ExportFileName
		{
			get { return SimplyLanguage.Instance.GetString("Expfiles", "ITEMVAL_FILE"); }
		}

		public override string ReportTitle
		{
			get { return SimplyLanguage.Instance.GetString("InvFifoCost", "INVFIFOCOST"); }
		}

		/// <summary>
		/// Matches CreateReportTypeID in FIFOCostReportOptionsModel.
		/// </summary>
		public override int CreateReportID()
		{
			return 440;
		}

		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList reportColumns = new BasicList<ReportColumns>();
			reportColumns.Add(new FIFOCostReportColumns());
			return reportColumns;
		}

		public override ReportSortFilter CreateReportSortFilter()
		{
			ReportSortFilter sortFilter = new FIFOCostSortFilter();
			return sortFilter;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new FIFOCostReportBuilder();
		}

		/// <summary>
		/// Hides column 4 when location info is off or rows are already grouped by location. The
		/// options model must be a FIFOCostReportOptionsModel whose selection is an
		/// InvtSelectFromWithLocUnit.
		/// </summary>
		public override void ShowHideColumns()
		{
			base.ShowHideColumns();
			ReportColumns cols = ReportColumnsColl[0] as ReportColumns;
			if (cols != null)
			{
				InvtSelectFromWithLocUnit opt = ((OptionsModel as FIFOCostReportOptionsModel).InventorySelect as InvtSelectFromWithLocUnit);
				cols.HideColumn(4, (!opt.ShowLocationInfo) || (opt.GroupByLocation));
			}
		}
	}
}

/*
 * Builds the inventory price list report. It loads item rows with the selected sort and filter
 * criteria and maps the four column IDs to item fields.
 */
using System.Text;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.ListReports
{
	public class InvLiteListReportBuilder : ListReportBuilder
	{
		protected override string RecordCountItemString
		{
			get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Ledlists", "ITEMSUM"); }
		}

		protected override TableColumn CreateColumnForID(Simply.Domain.Data.SimplyReportColumn col)
		{
			TableColumn column = null;

			// Any ID other than the four column constants yields null.
			switch (col.ID)
			{
				case InvLiteListReportColumns.Item:
					column = ConvertToTextColumn(col, "PartCode");
					break;
				case InvLiteListReportColumns.Desc:
					column = ConvertToTextColumn(col, "NameToUse");
					break;
				case InvLiteListReportColumns.Unit:
					column = ConvertToTextColumn(col, "StockUnitToUse");
					break;
				case InvLiteListReportColumns.Price:
					DoubleColumn doubleCol = ConvertToDoubleColumn(col, "Price");
					// Overrides the formatting from ConvertToDoubleColumn for the price, setting
					// NumDecs to 4 and TrailingZeros to 2.
					doubleCol.DecFormat.NumDecs = 4;
					doubleCol.DecFormat.TrailingZeros = 2;
					column = doubleCol;
					break;
			}

			return column;
		}

		protected override IBasicList GetAllReportRows()
		{
			// The options model must be a ListReportOptions; its sort and filter criteria go
			// straight to the list load.
			ListReportOptions options = this.OptionsModel as ListReportOptions;
			IBasicList sortCriteria = options.GetSortCriteria();
			IBasicList filterCriteria = options.GetFilterCriteria();
			Sage.Simply.Domain.Entities.InvListRptLiteList invList = new Sage.Simply.Domain.Entities.InvListRptLiteList();
			invList.Load(sortCriteria, filterCriteria);
			return invList;
		}
	}
}

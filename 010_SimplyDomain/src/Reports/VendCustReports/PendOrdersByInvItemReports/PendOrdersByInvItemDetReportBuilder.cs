/*
 * Detail builder for pending orders by inventory item: it reuses the summary builder's data and
 * adds per-order columns and drill-downs. Order number and date map to the record properties
 * "OrderNumber" and "Date", and all other columns fall back to the base. A column is sortable only
 * if the sort filter holds a field for its ID.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
	public class PendOrdersByInvItemDetReportBuilder : PendOrdersByInvItemSumReportBuilder
	{
		protected override RawData CreateRawData()
		{
			RawData data = base.CreateRawData();
			return data;
		}

		protected override TableColumn CreateColumnForID( SimplyReportColumn col )
		{
			TableColumn tc = null;
			switch( col.ID )
			{
				case PendOrdersByInvItemColumns.OrderNumber:
					tc = ConvertToTextColumn( col, "OrderNumber" );
					break;
				case PendOrdersByInvItemColumns.Date:
					tc = ConvertToDateColumn( col, "Date" );
					break;
				default:
					tc = base.CreateColumnForID( col );
					break;
			}

			if ( tc != null )
			{
				// A missing ReportSortFilter leaves every column unsortable rather than failing.
				tc.Sortable = OptionsModel.ReportSortFilter != null && OptionsModel.ReportSortFilter.FindSortFilterByColId( col.ID ) != null;
			}

			return tc;
		}

		protected override DrillDownInfo PendOrderHeaderDrillDown( PendOrdersByInvItemSumReportBuilder.RptLineData pendOrder )
		{
			return new DrillDownToInventory( pendOrder.InventId );
		}

		protected override DrillDownInfo PendOrderRowDrillDown( PendOrdersByInvItemSumReportBuilder.RptLineData pendOrder )
		{
			// OptionsModel is expected to be a PendOrdersByInvItemReportOptions; the book that the
			// order journal opens in comes from its VCDiff.
			PendOrdersByInvItemReportOptions opts = OptionsModel as PendOrdersByInvItemReportOptions;
			return new DrillDownToOrderJournal( opts.VCDiff.DrillDownBookId, pendOrder.OrderNumber );
		}
	}
}

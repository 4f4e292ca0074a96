/*
 * Detail variant of the pending-orders-by-item report info, together with its sort filter. The
 * info object creates the detail builder, which adds order number and date columns. It also
 * creates a sort filter that extends the summary filter with order number and date fields. It
 * reports against Inventory when the report ID is 367 and Purchases otherwise. It makes the order
 * number and date columns visible after the base visibility rules have run.
 */
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
	public class PendSalOrdersByInvItemReportInfoDetail : PendOrdersByInvItemReportInfo
	{
		public PendSalOrdersByInvItemReportInfoDetail( PendOrdersByInvItemReportOptions option,
										string exportNameFile, string exportNameID,
										string reportTitleFile, string reportTitleID, int reportID )
			: base( option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID )
		{
			
		}

		public override SIMPLY_BOOK_ID BookID
		{
			get
			{
				// Example: report ID 367 gives Inventory; any other value gives Purchases.
				if( 367 == CreateReportID() )
					return SIMPLY_BOOK_ID.Inventory;
				else
					return SIMPLY_BOOK_ID.Purchases;
			}
		}
		
		public override ReportBuilder CreateReportBuilder()
		{
			return new PendOrdersByInvItemDetReportBuilder();
		}
		
		public override ReportSortFilter CreateReportSortFilter()
		{
			ReportSortFilter filter = new PendOrdersByInvItemDetSortFilter( VCDiff );
			return filter;
		}
		
		public override void ShowHideColumns()
		{
			// Location and currency visibility are set by the base before the per-order columns
			// are switched on.
			base.ShowHideColumns();
			ReportColumns reportColumns = ReportColumnsColl[0] as ReportColumns;
			reportColumns.HideColumn( PendOrdersByInvItemColumns.OrderNumber, false );
			reportColumns.HideColumn( PendOrdersByInvItemColumns.Date, false );
		}
	}
	
	public class PendOrdersByInvItemDetSortFilter : PendOrdersByInvItemSumSortFilter
	{
		public PendOrdersByInvItemDetSortFilter( PendOrdersByInvItemReportVCDiff VCDiff ) : base( VCDiff ){}
		
		public override SortCriteria InitDefault()
		{
			// The base runs first, so the name field sits at position 0 before order number (1,
			// string filter) and date (2, date filter) are added. The base sort criteria are
			// returned unchanged.
			SortCriteria sortCriteria = base.InitDefault();
			AddField( (short) PendOrdersByInvItemSortFiterColumns.OrderNum, m_VCDiff.OrdNumFilterColDispStrResId, m_VCDiff.OrdNumFilterColSQLResId, 
					new ReportFilterStringType(), 1 );
			AddField( (short) PendOrdersByInvItemSortFiterColumns.Date, m_VCDiff.OrdDateFilterColDispStrResId, m_VCDiff.OrdDateFilterColSQLResId, 
					new ReportFilterDateType(), 2 );
					
			return sortCriteria;
		}
		
		public override object Clone()
		{
			// Overridden so that the clone is a detail filter, which Equals, comparing runtime
			// types, requires in order to match the source.
			PendOrdersByInvItemDetSortFilter clone = new PendOrdersByInvItemDetSortFilter( m_VCDiff );
			CopyTo( clone );
			return clone;
		}
	}
}

/*
 * Summary variant of the pending-orders-by-item report info, together with its sort filter. The
 * info object creates the summary builder and a sort filter keyed on the vendor or customer name.
 * It reports against Inventory for report ID 366 and Purchases otherwise. It hides the order
 * number and date columns after the base has applied the location and currency rules. The sort
 * filter keeps the order-side strategy and registers a single name field.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
	public class PendPurOrdersByInvItemReportInfoSummary : PendOrdersByInvItemReportInfo
	{
		public PendPurOrdersByInvItemReportInfoSummary( PendOrdersByInvItemReportOptions option,
										string exportNameFile, string exportNameID,
										string reportTitleFile, string reportTitleID, int reportID )
			: base( option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID )
		{
		}

		public override SIMPLY_BOOK_ID BookID
		{
			get
			{
				// Example: CreateReportID returning 366 gives Inventory; any other ID, such as
				// 365, gives Purchases.
				if( 366 == CreateReportID() )
					return SIMPLY_BOOK_ID.Inventory;
				else
					return SIMPLY_BOOK_ID.Purchases;
			}
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new PendOrdersByInvItemSumReportBuilder();
		}

		public override ReportSortFilter CreateReportSortFilter()
		{
			ReportSortFilter filter = new PendOrdersByInvItemSumSortFilter( VCDiff );
			return filter;
		}
		
		public override void ShowHideColumns()
		{
			// The base call runs first, so the location and currency rules apply before the
			// per-order columns are hidden.
			base.ShowHideColumns();
			ReportColumns reportColumns = ReportColumnsColl[0] as ReportColumns;
			reportColumns.HideColumn( PendOrdersByInvItemColumns.OrderNumber, true );
			reportColumns.HideColumn( PendOrdersByInvItemColumns.Date, true );
		}
	}

	public class PendOrdersByInvItemSumSortFilter : ReportSortFilter
	{
		protected PendOrdersByInvItemReportVCDiff m_VCDiff;
		
		public PendOrdersByInvItemSumSortFilter( PendOrdersByInvItemReportVCDiff VCDiff )
		{
			m_VCDiff = VCDiff;
		}

		public override SortCriteria InitDefault()
		{
			// The name field goes in at position 0; the detail filter calls this first and then
			// appends its fields at positions 1 and 2.
			AddField( (short) PendOrdersByInvItemSortFiterColumns.VCName, m_VCDiff.NameFilterColDispStrResId, m_VCDiff.NameFilterColSQLResId, 
							new ReportFilterStringType(), 0 );
			return new SortCriteria( -1, "SBL_RPTSORTDEF_MERCHANRPT", false );
		}

		public override object Clone()
		{
			// The clone keeps the same m_VCDiff, and CopyTo copies the base state.
			PendOrdersByInvItemSumSortFilter clone = new PendOrdersByInvItemSumSortFilter( m_VCDiff );
			CopyTo( clone );
			return clone;
		}

		public override bool Equals( object o )
		{
			if ( o == null )
			{
				return false;
			}
			if ( GetType() != o.GetType() )
			{
				return false;
			}
			PendOrdersByInvItemSumSortFilter objInput = (PendOrdersByInvItemSumSortFilter)o;
			// Two filters are equal only when their runtime types match, their base state is equal
			// and their VCDiff objects are equal.
			if ( !base.Equals( o ) || !m_VCDiff.Equals( objInput.m_VCDiff ) )
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

/*
 * Summary builder for pending orders by vendor or customer. CreateRawData walks the records from
 * the options' VCDiff and keeps those that IncludeVendCustData accepts. For each kept record it
 * fetches the pending orders with the current sort and filter criteria, keeping orders due on or
 * before the as-at date. Records are sorted by lId and grouped by vendor or customer name beneath
 * any base groups, and each group sums TotalAmt. CreateColumnForID must run before the summaries
 * are built, because it stores the total column in m_totalCol. Clicks on group rows drill to the
 * vendor or customer; clicks on detail rows drill to the order journal.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
	public class PendOrdersByVCSumReportBuilder : VCReportBuilderBase
	{
		protected PendOrdersByVCReportOptions opts
		{
			get
			{
				// OptionsModel is cast on each access and gives null if the options are of another
				// type.
				return OptionsModel as PendOrdersByVCReportOptions;
			}
		}
		
		protected override int DetailIndent
		{
			get
			{
				// Department grouping adds a level, so detail rows sit at 30 instead of 20.
				if( opts.GroupByDepartments )
					return 30;
				else
					return 20;
			}
		}
		
		protected override string TotalRowLabel
		{
			get
			{ 
				return "";
 			}
		}

		protected override string TotalForeignRowLabel
		{
			get
			{
				return SimplyLanguage.Instance.GetString( "Vencenag", "VENCENTOTALSIN" );
			}
		}

		protected override RawData CreateRawData()
		{
			List<object> list = new List<object>();
			PendOrdersByVCReportOptions po = OptionsModel as PendOrdersByVCReportOptions;
			IBasicList vcAgedDatas = po.VCDiff.GetRecordData();
			// Progress is counted per vendor or customer record, not per order.
			RecCount = vcAgedDatas.Count; // for progress bar
			foreach ( VendCustRptData vcData in vcAgedDatas )
			{
				CalculateAndUpdateProgress();
				if ( IncludeVendCustData( vcData ) )
				{
					IBasicList orders = po.VCDiff.GetPendingOrders( vcData.ID, po.ReportSortFilter.GetSortCriteria(), po.ReportSortFilter.GetFilterCriteria() );
					foreach ( PendOrdersByVCRptData order in orders )
					{
						// Orders dated after the as-at date are left out; DateInRange decides
						// which date is tested.
						if ( DateInRange( order.ShipDate, order.SODate ) )
						{
							PendOrdersByVCSumRptRecord rptRecord = new PendOrdersByVCSumRptRecord(vcData, order );
							rptRecord.ShowForeign = po.ShowForeign;
							list.Add( rptRecord );
						}
				 	}
				}
			}
			ListData data = new ListData( list );
			// Sort ID -1 selects the default lId ordering.
			data.Sort = CreateNonColumnSort( -1, false );
			return data;
		}
		
		protected override List<DataSort> CreateNonColumnSort( short sortID, bool descending )
		{
			List<DataSort> list = new List<DataSort>( 2 );
			// Only -1 produces a sort key; any other ID gives an empty list.
			switch ( sortID )
			{
				case -1 :
					list.Add( new DataSort( new PropertySort( "lId" ) ) );
					break;
			}
			return list;
		}
		
		protected override TableColumn CreateColumnForID( SimplyReportColumn col )
		{
			TableColumn tableColumn = null;
			switch ( col.ID )
			{
				case ( int ) PendOrdersByVCColumns.OrderNum :
					tableColumn = ConvertToTextColumn( col, "SONum" );
					break;
				case ( int ) PendOrdersByVCColumns.OrderDate :
					tableColumn = ConvertToDateColumn( col, "SODate" );
					break;
				case ( int ) PendOrdersByVCColumns.ShipDate:
					tableColumn = ConvertToDateColumn( col, "ShipDate" );
					break;
				
				case ( int ) PendOrdersByVCColumns.CurrencyCode :
					tableColumn = ConvertToTextColumn( col, "CurrencyCode" );
					break;
					
				case ( int ) PendOrdersByVCColumns.TotalAmt :
						DoubleColumn dc = ConvertToDoubleColumn( col, "TotalAmt", "-");
					// Totals get their own copy of the format with zero shown as "-", matching the
					// rows, and zeros are exported as that string too.
					dc.TotalDecFormat = dc.DecFormat.Clone() as DecFormat;
					dc.TotalDecFormat.ZeroString = "-";
					dc.ExportZeroString = true;
					// Stored in m_totalCol for CreateSummaryCols to use. Column IDs not listed
					// here return null.
					tableColumn = m_totalCol = dc;
					break;
			}
			
			return tableColumn;
		}
		
		protected override List<ColSummary> CreateSummaryCols( int currencyID )
		{
			List<ColSummary> list = new List<ColSummary>();
			// -1 means a plain sum across all currencies; any other value gives a sum restricted
			// to that currency ID.
			if ( currencyID == -1 )
			{
				list.Add( new SumSummary( ( short ) PendOrdersByVCColumns.TotalAmt, m_totalCol ) );
			}
			else
			{
				list.Add( new SumByCurrency( ( short ) PendOrdersByVCColumns.TotalAmt, m_totalCol, currencyID ) );
			}
			return list;
		}

		protected override List<DataGrouping> CreateGroups()
		{
			List<DataGrouping> list = base.CreateGroups();
			/* (short) PendOrdersByVCColumns.Terms) is same as
				 * (short) PendPurOrdersByVCColumns.Terms, but there is no public common class that
				 * share these constants. */
			TabularReportGrouping group
				 = new TabularReportGrouping( "VCName", "VCName", (short) PendOrdersByVCColumns.Terms );
			group.GroupColumns[0].Width = 400;
			group.Style = OptionsModel.CreateTextualStyle( RowType.DetailRow );
			// The indent follows the number of groups the base returns: none gives 10 and one
			// gives 20.
			group.Indent = 10 * list.Count + 10;
			
			// Each vendor or customer group carries a TotalAmt sum, which needs m_totalCol to be
			// set beforehand.
			ReportSummary summary = new ReportSummary( CreateSummaryCols( -1 ) );
			group.AddSummary( summary );
			
			list.Add( group );
			return list;
		}

		protected override DrillDownInfo GetDrillDownInfoForArgs( ReportItemEventArgs e )
		{
			PendOrdersByVCSumRptRecord rec = e.Data as PendOrdersByVCSumRptRecord;
			// The vendor or customer group rows are group 2 when grouping by department and group
			// 0 otherwise; detail rows are group -1.
			bool alow = ( ( opts.GroupByDepartments && e.Group == 2 ) || ( !opts.GroupByDepartments && e.Group == 0 ) );
			
			// A row of -1 or missing data means no record was hit, so neither branch drills.
			if ( alow && e.Row != -1 && e.Data != null )  // 0 is the Grouping of VCMasterInfo
				return CreateDrillDownVCAgedDetail( rec.VCID );
			else if ( ( e.Group == -1 ) && e.Row != -1 && e.Data != null )
				return new DrillDownToOrderJournal( opts.VCDiff.DrillDownBookId, rec.SONum );	// Go to Order Journal
			
			return null;  // no drilling
		}
		
		protected DrillDownVCAgedDetail CreateDrillDownVCAgedDetail( int VCID )
		{
			// The drill-down object comes from VCDiff and is filled in place with the vendor or
			// customer ID and the as-at date.
			DrillDownVCAgedDetail drillInfo = opts.VCDiff.VCDrillDownInfo;
			drillInfo.DrillToID = VCID;
			drillInfo.AsAtDate = opts.ReportDate.AsAtDate;
			return drillInfo;
		}
		
		protected bool DateInRange( DateTime? shipDate, DateTime? orderDate )
		{
			DateTime? asAsOfDate = ( OptionsModel as PendOrdersByVCReportOptions ).ReportDate.AsAtDate; 
			// The ship date decides when it is present, otherwise the order date. For example, no
			// ship date and an order date before the as-at date gives true.
			if ( shipDate == null )
				return SimplyBaseDate.IsLesserEqualTo( orderDate, asAsOfDate );
 			else
				return SimplyBaseDate.IsLesserEqualTo( shipDate, asAsOfDate );
		}
		
		protected override IBasicList GetVendCustRptDatas()
		{
			PendOrdersByVCReportOptions o = ( OptionsModel as PendOrdersByVCReportOptions );
			// Same source as CreateRawData: the record list from the options' VCDiff.
			return o.VCDiff.GetRecordData();
		}
	}
}

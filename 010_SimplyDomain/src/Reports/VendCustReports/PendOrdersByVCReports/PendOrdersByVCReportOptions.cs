/*
 * Options model for pending orders by vendor or customer, which hands everything side-specific to
 * a PendOrdersByVCReportDiff. The constructor asks the diff for the vendor or customer selection
 * category. The title, the report type ID and the summary or detail report info also come from the
 * diff. Check-box IDs map the show-foreign, include-inactive, group-by-department and
 * show-location switches onto ReportOptions. PendOrdersByVCReportDiff is the abstract strategy
 * that supplies column and filter wording, drill-down targets and the data queries the report
 * builders call.
 */
using System;
using System.Resources;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
	public class PendOrdersByVCReportOptions : VCReportOptionWithDepts
	{
		/// <summary>
		/// Indexes of check boxes in ReportOptions; they reach the base through the overridden
		/// properties and CreateSelectCategory.
		/// </summary>
		private const int RT_PO_SUMDET 	= 1;
		private const int RT_PO_SHOWFOR 	= 1;
		private const int RT_PO_INACTIVE	= 2;
		private const int RT_PO_INCDEPT	= 3;
		private const int RT_PO_SHOWINVLOC	= 4;
	
		private PendOrdersByVCReportDiff m_VCDiff;
		
		public PendOrdersByVCReportOptions( PendOrdersByVCReportDiff vcDiff )
		{
			m_VCDiff = vcDiff;
			// VCMultiSelect must exist before its DisplayName is read on the next line; the
			// department label reuses that name in lower case.
			VCMultiSelect = vcDiff.CreateSelectCategory( this, RT_PO_INACTIVE );
			SelectDepts.DispLabelString = VCMultiSelect.DisplayName.ToLower();
		}
		
		public override bool EnableOKButton
		{
			get
			{
				// OK stays disabled until at least one vendor or customer is selected.
				return VendCustList.Count > 0;
			}
		}
		
		[DependsOn("IsSummary")]
		public bool UseInvLocations
		{
			get
			{
				// True when the company does not use inventory locations or the report is a
				// summary. For example, a detail report in a company that uses locations gives
				// false.
				return !CompOther.Instance.UseInvLocations || IsSummary;
			}
		}
		
		public bool ShowLocationsInfo
		{
			get { return ReportOptions.GetCheckBoxOption( RT_PO_SHOWINVLOC ); }
			set
			{
				ReportOptions.SetCheckBoxOption( RT_PO_SHOWINVLOC, value );
				// Column visibility is recomputed right after the option changes.
				ShowHideColumns();
			}
		}
		
		public PendOrdersByVCReportDiff VCDiff
		{
			get
			{
				return m_VCDiff;
			}
		}

		public override string ReportOptionsTitle
		{
			get
			{
				return VCDiff.ReportOptionsTitle;
			}
		}
		
		protected override int GroupByDeptsCheckBoxID
		{
			get
			{
				return RT_PO_INCDEPT;
			}
		}
		
		protected override int ShowForeignCheckBoxIndx
		{
			get
			{
				return RT_PO_SHOWFOR;
			}
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			// The default template starts with foreign amounts, inactive records, department
			// grouping and location info all turned off.
			ShowForeign = false;
			VCMultiSelect.IncludeInactive = false;
			GroupByDepartments = false;
			ShowLocationsInfo = false;
		}

		protected override void FillAsAtDatesList( BasicList<DateTime?> dates )
		{
			// The list is rebuilt from scratch: earliest date, session date and latest date.
			// MaxDate is then moved ten years later, and that new value is added as a fourth
			// entry; ReportDate.MaxDate itself is changed, not only the list.
			dates.Clear();
			dates.Add( ReportDate.MinDate );
			dates.Add( CompShared.Instance.SessionDate );
			dates.Add( ReportDate.MaxDate );
			ReportDate.MaxDate = SimplyBaseDate.ChangeYears( true, ReportDate.MaxDate, 10);
			dates.Add( ReportDate.MaxDate );
		}

		protected override ReportInfo CreateSummaryReportInfo()
		{
			return VCDiff.CreateSummaryReportInfo( this );
		}
		
		protected override ReportInfo CreateDetailReportInfo()
		{
			return VCDiff.CreateDetailReportInfo( this );
		}
		
		protected override int CreateReportTypeID()
		{
			return VCDiff.GetReportTypeID();
		}
	}
	
	public abstract class PendOrdersByVCReportDiff
	{
		public abstract  string OrdNumColumnName{ get; }
		public abstract string OrdDateColumnName{ get; }
		public abstract string OrigOrdAmtColumnName{ get; }
		public abstract string OrigOrdAmtColumnHeader1 { get; }
		public abstract string OrdNumColumnHeader{ get; }
		public abstract string OrdDateColumnHeader{ get; }
		
		public abstract string OrdQtyColumnName { get; }
		public abstract string BackOrdQtyColumnName { get; }
		public abstract string OrdQtyColumnHeader { get; }
		public abstract string BackOrdQtyColumnHeader { get; }
		
		public abstract string ReportOptionsTitle{ get; }
		public abstract string OrdNumFilterColResId { get; }
		public abstract string OrdDateFilterColResId { get; }
		public abstract string ShipDateFilterColResId { get; }
		public abstract string AmountFilterColResId { get; }
		
		public abstract SIMPLY_BOOK_ID DrillDownBookId { get; }
		public abstract DrillDownVCAgedDetail VCDrillDownInfo { get; }
		public abstract string DrillDownStatStrResId { get; }
		
		/// <summary>
		/// The options call these from CreateSummaryReportInfo and CreateDetailReportInfo, passing
		/// themselves in.
		/// </summary>
		public abstract ReportInfo CreateSummaryReportInfo( PendOrdersByVCReportOptions options );
		public abstract ReportInfo CreateDetailReportInfo( PendOrdersByVCReportOptions options );
		public abstract int GetReportTypeID();

		public abstract APARLedgerSelectCategory CreateSelectCategory( ReportOptionsModel opt, int inactiveCheckBoxID );
		public abstract IBasicList GetRecordData();
		/// <summary>
		/// The summary builder calls this once per vendor or customer, with the options' current
		/// sort and filter criteria.
		/// </summary>
		public abstract IBasicList GetPendingOrders( int id, IBasicList sortCriteria, IBasicList filterCriteria );
		public abstract IBasicList GetBackOrderedItems( int id );
		
		/// <summary>
		/// Only the concrete types are compared, so any two instances of the same subclass are
		/// equal. The column and sort-filter Equals methods depend on this when they compare their
		/// VCDiff.
		/// </summary>
		public override bool Equals( object o )
		{
			if ( o == null )
			{
				return false;
			}
			else if ( this.GetType() != o.GetType() )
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

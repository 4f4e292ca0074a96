/*
 * Defines the column set and the shared report-info base for pending orders by inventory item.
 * PendOrdersByInvItemReportInfo creates a collection holding one PendOrdersByInvItemColumns built
 * from the options' VCDiff. ShowHideColumns later reads that column set back at index 0 to hide
 * the location and currency columns according to the options. PendOrdersByInvItemColumns fixes the
 * column IDs and, in InitDefault, builds localized names and two-line headers, with VCDiff
 * supplying the wording for the order side. Subclasses choose the builder, sort filter and book,
 * and decide whether order number and date are shown.
 */
using System;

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
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
	/// <summary>
	/// OptionsModel is expected to be a PendOrdersByInvItemReportOptions; ShowHideColumns and
	/// VCDiff both cast to it.
	/// </summary>
	public abstract class PendOrdersByInvItemReportInfo : ReportInfoConcrete
	{
		public PendOrdersByInvItemReportInfo( PendOrdersByInvItemReportOptions option,
										string exportNameFile, string exportNameID,
										string reportTitleFile, string reportTitleID, int reportID )
			: base( option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID )
		{
		}
		
		public override IBasicList CreateReportColumnsColl()
		{
			// Only one ReportColumns is added, which is why ShowHideColumns and the subclasses
			// read index 0.
			IBasicList coll = new BasicList<ReportColumns>();
			coll.Add( new PendOrdersByInvItemColumns( VCDiff ) );
			
			return coll;
		}
		
		public override void ShowHideColumns()
		{
			ReportColumns reportColumns = ReportColumnsColl[0] as ReportColumns;
			// Location is hidden when location info is off or when grouping by location. For
			// example, ShowLocationInfo true with GroupByLocation true still hides it; only true
			// with false shows it.
			reportColumns.HideColumn( PendOrdersByInvItemColumns.Location, !( OptionsModel as PendOrdersByInvItemReportOptions ).InvtSelectWithLocation.ShowLocationInfo || (OptionsModel as PendOrdersByInvItemReportOptions).InvtSelectWithLocation.GroupByLocation );
			// The currency code is visible only when foreign amounts are shown.
			reportColumns.HideColumn( PendOrdersByInvItemColumns.CurrencyCode, !( OptionsModel as PendOrdersByInvItemReportOptions ).ShowForeign );
		}
		
		/// <summary>
		/// Shorthand that subclasses use to pass the order-side strategy to their sort filters.
		/// </summary>
		protected PendOrdersByInvItemReportVCDiff VCDiff
		{
			get
			{
				return ( OptionsModel as PendOrdersByInvItemReportOptions ).VCDiff;
			}
		}
	}

	public class PendOrdersByInvItemColumns : ReportColumns
	{
		// colum id
		public const int Name = 0;
		/// <summary>
		/// Builders, sort filters and HideColumn calls match columns against these IDs.
		/// </summary>
		public const int OrderNumber = 1;
		public const int Date = 2;
		public const int Location = 3;
		public const int BackOrderQtyInOrdUnit = 4;
		public const int OrderUnit = 5;
		public const int BackOrdQtyBuySellUnit = 6;
		public const int BuySellUnit = 7;
		public const int CurrencyCode = 8;
		public const int PendingAmt = 9;
		public const int ItemName = 10;
		
		/// <summary>
		/// Widths for the two columns specific to this report; the other widths come from the base.
		/// </summary>
		private const int VCNameWidth = 35;
		private const int OrderNumWidth = 14;
		
		/// <summary>
		/// Order-side strategy that supplies column names and header text; Clone and Equals also
		/// use it.
		/// </summary>
		protected PendOrdersByInvItemReportVCDiff m_VCDiff;

		public PendOrdersByInvItemColumns( PendOrdersByInvItemReportVCDiff vcDiff )
		{
			m_VCDiff = vcDiff;
		}

		public override void InitDefault()
		{
			// Names come from m_VCDiff or the language resources, and each one is reused as both a
			// column name and part of its header.
			string vcNameColName = m_VCDiff.VCNameColumnName;
			string ordNumColName = m_VCDiff.OrderNumberColumnName;
			string dateColName = m_VCDiff.DateColumnName;
			string locationColName = SimplyLanguage.Instance.GetString( "Misc", "MISC_MERCHAN_INVLOC" );
			string boOrderColumnName = m_VCDiff.BOOrdUnitColumnName;
			string ordColumnName = m_VCDiff.OrdUnitColumnName;
			string boBuyUnitColumnName = m_VCDiff.BOBuySellUnitColumnName;
			string sellUnitColumnName = m_VCDiff.BuySellUnitColumnName;
			string currCodeColName = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_MERCHANDET_CCODE" );
			string backordAmtColName = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_MERCHANDET_AMT" );
			
			// all column header locale stringIDs are listed at the beginning, so that if they need to be changed, they can be seen easily.
			string vcNameColHdr = System.Environment.NewLine + vcNameColName;
			string ordNumColHdr = m_VCDiff.OrderNumberHeader + System.Environment.NewLine + SimplyLanguage.Instance.GetString( "Misc", "MISCRPTINVNUM" );
			string dateColHdr = m_VCDiff.OrderNumberHeader + System.Environment.NewLine + SimplyLanguage.Instance.GetString( "Misc", "MISC_REG_DATE" );
			// A header with only one line of text gets an empty first line, so its name sits on
			// the second line like the two-part headers.
			string locationColHdr = System.Environment.NewLine + locationColName;
			string boOrderColHdr = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_MERCHANDET_QTY1" ) + System.Environment.NewLine + m_VCDiff.BOOrdUnitHeader2;
			string orderColHdr = System.Environment.NewLine + ordColumnName;
			string boBuyUnitColHdr = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_MERCHANDET_QTY2" ) + System.Environment.NewLine + m_VCDiff.BOBuySellUnitHeader2;
			string sellUnitColHdr = System.Environment.NewLine + sellUnitColumnName;
			string currCodeColHdr = SimplyLanguage.Instance.GetString( "NET_Vencenag", "VENCENCURRCODE1" ) + System.Environment.NewLine + SimplyLanguage.Instance.GetString( "NET_Vencenag", "VENCENCURRCODE2" );
			string buyOdAmtColHdr = SimplyLanguage.Instance.GetString( "Misc", "MISC_MERCHAN_AMT" ) + System.Environment.NewLine + SimplyLanguage.Instance.GetString( "Misc", "MISC_MERCHAN_EXFEIGHT" );
			
			// Text columns are left aligned and quantity, currency and amount columns right
			// aligned.
			AllColumns.Add( new SimplyReportColumn( Name, Name, VCNameWidth, vcNameColName, vcNameColHdr, HAlign.Left, HAlign.Left ) );
			AllColumns.Add( new SimplyReportColumn( OrderNumber, OrderNumber, OrderNumWidth, ordNumColName, ordNumColHdr, HAlign.Left, HAlign.Left ) );
			AllColumns.Add( new SimplyReportColumn( Date, Date, DateWidth, dateColName, dateColHdr, HAlign.Left, HAlign.Left ) );
			AllColumns.Add( new SimplyReportColumn( Location, Location, InvLocationWidth, locationColName, locationColHdr, HAlign.Left, HAlign.Left ) );
			AllColumns.Add( new SimplyReportColumn( BackOrderQtyInOrdUnit, BackOrderQtyInOrdUnit, MoneyWidth, boOrderColumnName, boOrderColHdr, HAlign.Right, HAlign.Right, false ) );
			AllColumns.Add( new SimplyReportColumn( OrderUnit, OrderUnit, MoneyWidth, ordColumnName, orderColHdr, HAlign.Left, HAlign.Left, false ) );
			AllColumns.Add( new SimplyReportColumn( BackOrdQtyBuySellUnit, BackOrdQtyBuySellUnit, MoneyWidthEx, boBuyUnitColumnName, boBuyUnitColHdr, HAlign.Right, HAlign.Right ) );
			AllColumns.Add( new SimplyReportColumn( BuySellUnit, BuySellUnit, MoneyWidthEx, sellUnitColumnName, sellUnitColHdr, HAlign.Left, HAlign.Left ) );
			AllColumns.Add( new SimplyReportColumn( CurrencyCode, CurrencyCode, CurrCodeWidth, currCodeColName, currCodeColHdr, HAlign.Right, HAlign.Right ) );
			AllColumns.Add( new SimplyReportColumn( PendingAmt, PendingAmt, MoneyWidthEx, backordAmtColName, buyOdAmtColHdr, HAlign.Right, HAlign.Right ) );
		}

		public override object Clone()
		{
			// The clone shares the same m_VCDiff instance; CopyTo then carries over the base
			// column state.
			PendOrdersByInvItemColumns clone = new PendOrdersByInvItemColumns( m_VCDiff );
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
			PendOrdersByInvItemColumns objInput = (PendOrdersByInvItemColumns)o;
			// Two column sets are equal only when their runtime types match, their base state
			// compares equal and their VCDiff objects are equal.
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

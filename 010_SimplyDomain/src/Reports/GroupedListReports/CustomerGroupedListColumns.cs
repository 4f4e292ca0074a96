/*
 * Defines the customer grouped-list report's columns on top of VCGroupedListColumns. It hands
 * three customer resource keys to the base class. InitDefault lets the base add its shared
 * columns, then appends credit limit, salesperson, price list, tax code and terms columns, and
 * ends with the user-defined customer columns. Clone and Equals rely on CopyTo and the base
 * comparison, so the state they copy and compare is held by the base class.
 */
using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.GroupedListReports{

	public class CustomerGroupedListColumns : VCGroupedListColumns {
	
		/// <summary>
		/// CreditLimit (18) and Salesperson (19) are the same IDs the customer sort filter passes
		/// for its credit limit and salesperson options. PriceList, TaxCode and Terms (25–27) sit
		/// past the 20–24 span that begins at UserDefinedStart.
		/// </summary>
		public const int CreditLimit = 18;
		public const int Salesperson = 19;
		public const int UserDefinedStart = 20;
		public const int PriceList = 25;
		public const int TaxCode = 26;
		public const int Terms = 27;
		
		/// <summary>
		/// These overrides give the base class, which declares them, customer-specific resource
		/// keys in place of its own.
		/// </summary>
		protected override string SinceDateKey
		{
			get { return "RPTCOL_CENGRP_SINCEDATE"; }
		}
		
		protected override string LastDateKey
		{
			get { return "RPTCOL_CENGRP_LASTSALDATE"; }
		}
		
		protected override string YTDResourceKey
		{
			get { return "RPTCOL_CENGRP_YTD"; }
		}

		/// <summary>
		/// Labels are read first and base.InitDefault runs next, so the five columns below are
		/// appended after the base columns in AllColumns, and the user-defined columns come last.
		/// </summary>
		public override void InitDefault() {
			string Labl_Col_CrLimitt		= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CENGRP_CRLIMIT");
			string Labl_Col_Salesperson		= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CENGRP_SALESPERSON");
			string Labl_Col_PriceList		= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_CENLIST_STATUS");
			string Labl_Col_TaxCode			= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_CENLIST_TAXCODE");
			string Labl_Col_Terms			= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_CENLIST_EARLYPAYMENTS");
				
			base.InitDefault();
						
			AllColumns.Add(new SimplyReportColumn(CreditLimit, CreditLimit, ReportColumns.MoneyWidth, Labl_Col_CrLimitt, Labl_Col_CrLimitt,
				HAlign.Right, HAlign.Right, false));
				
			AllColumns.Add(new SimplyReportColumn(Salesperson, Salesperson, 30, Labl_Col_Salesperson, Labl_Col_Salesperson,
				HAlign.Left, HAlign.Left, false));

			// From here the ID and the second number differ: price list has ID 25 with
			// UserDefinedStart (20), tax code 26 with 21, and terms 27 with 22.
			AllColumns.Add(new SimplyReportColumn(PriceList, UserDefinedStart, ReportColumns.StatusWidth, 
				Labl_Col_PriceList, Labl_Col_PriceList, 
				HAlign.Left, HAlign.Left, 
				false));
			AllColumns.Add(new SimplyReportColumn(TaxCode, 21, ReportColumns.StatusWidth, 
				Labl_Col_TaxCode, Labl_Col_TaxCode, 
				HAlign.Left, HAlign.Left, 
				false));

			AllColumns.Add(new SimplyReportColumn(Terms, 22, ReportColumns.TermWidth, 
				Labl_Col_Terms, Labl_Col_Terms, 
				HAlign.Left, HAlign.Left, 
				false));

			// User-defined titles for the current language start at ID UserDefinedStart (20); the
			// last argument, 23, is one past the 22 used by the terms column.
			AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).CustomerTitles, UserDefinedStart, 23);
		}
		
		public override object Clone() {
			CustomerGroupedListColumns rval = new CustomerGroupedListColumns();
			CopyTo(rval);
			return rval;
		}

		/// <summary>
		/// Only an exact type match gets past the second check, so an instance of a subclass never
		/// equals this one; beyond that the result is the base comparison.
		/// </summary>
		public override bool Equals(object o) {
			if(o == null) return false;
			if(GetType() != o.GetType()) return false;
			CustomerGroupedListColumns other = (CustomerGroupedListColumns) o;
			if(!base.Equals(o)) return false;
 			return true;
		}

		/// <summary>
		/// Matches Equals, which adds nothing to the base comparison except the type check.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	
	}
}

/*
 * Defines the employee grouped-list report's columns without any base column set: InitDefault
 * builds every fixed column from localized labels and then adds the user-defined employee title
 * columns. The ColumnID enum is the vocabulary the other employee report classes share.
 * EmployeeGroupedListReportBuilder switches on these IDs to bind each column to a row property and
 * totals the three YTD IDs, and EmployeeAllListReportInfo hides the Department ID. Clone copies
 * through CopyTo, and Equals adds only an exact type check to the base comparison.
 */
using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.ListReports;

namespace Simply.Domain.Reports.GroupedListReports{

	public class EmployeeGroupedListColumns : GroupedListColumns {
		
		/// <summary>
		/// Name through NetYTD take 0–12 implicitly. UserDefinedStart is fixed at 13, right after
		/// NetYTD, and every later member has an explicit value, so IDs 13–17 lie between the last
		/// implicit member and TermDate (18).
		/// </summary>
		public enum ColumnID {
			Name,
			Street1,
			Street2,
			City,
			Prov,
			Country,
			PostalCode,
			Phone1,
			Phone2,
			Hire,
			GrossYTD,
			DeductYTD,
			NetYTD,
			UserDefinedStart = 13,
			TermDate = 18,
			TermReason = 19,
			Department = 20,
			JobCat = 21,
			ExpGroup = 22,
			Email = 23
		}
		
		/// <summary>
		/// All labels come from the rpt_options group; the email label reuses a customer
		/// grouped-list key.
		/// </summary>
		public override void InitDefault() {
			string Labl_Col_Name 			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_NAME");
			string Labl_Col_Street 			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_STREET");
			string Labl_Col_Street2			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_STREET2");
			string Labl_Col_City			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_CITY");
			string Labl_Col_Prov			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_PROV");
			string Labl_Col_Country			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_COUNTRY");
			string Labl_Col_PostCode		= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_POST");
			string Labl_Col_Phone1			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_PHONE");
			string Labl_Col_Phone2			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_PHONE2");
			string Labl_Col_Hire			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_HIRE");
			string Labl_Col_Gross			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_GYTD");
			string Labl_Col_Deduct			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_DYTD");
			string Labl_Col_Net				= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_MENGRP_NYTD");
			string Labl_Col_TermDate		= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MENLIST_TERM");
			string Labl_Col_TermReason		= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MENLIST_TERMEXPLAIN");
			string Labl_Col_Department		= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MENLIST_DEPARTMENT");
			string Labl_Col_JobCat			= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MENLIST_JOBCATEGORY");
			string Labl_Col_ExpGroup 		= SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MENLIST_EXPENSEGROUP");
			string Labl_Col_Email			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CENGRP_EMAIL");

			// Each column passes its label twice. The second number counts up in order of
			// addition, 0 through 18. Name, Street1, Street2, City, Prov, PostalCode, Phone1,
			// Phone2 and Hire omit the trailing argument, and every other column passes false.
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Name, (int) ColumnID.Name, 
				ReportColumns.StatusWidth, Labl_Col_Name, Labl_Col_Name,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Street1, (int) ColumnID.Street1, 
				ReportColumns.StatusWidth, Labl_Col_Street, Labl_Col_Street,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Street2, (int) ColumnID.Street2, 
				ReportColumns.NumTransWidth, Labl_Col_Street2, Labl_Col_Street2,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.City, (int) ColumnID.City, 
				ReportColumns.StatusWidth, Labl_Col_City, Labl_Col_City,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Prov, (int) ColumnID.Prov, 
				ReportColumns.StatusWidth, Labl_Col_Prov, Labl_Col_Prov,
				HAlign.Left, HAlign.Left));
			// Country alone uses a literal width of 25 rather than a ReportColumns width constant.
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Country, (int) ColumnID.Country, 25, Labl_Col_Country, Labl_Col_Country,
				HAlign.Left, HAlign.Left, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.PostalCode, (int) ColumnID.PostalCode, 
				ReportColumns.NumTransWidth, Labl_Col_PostCode, Labl_Col_PostCode,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Phone1, (int) ColumnID.Phone1, 
				ReportColumns.NumTransWidth, Labl_Col_Phone1, Labl_Col_Phone1,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Phone2, (int) ColumnID.Phone2, 
				ReportColumns.NumTransWidth, Labl_Col_Phone2, Labl_Col_Phone2,
				HAlign.Left, HAlign.Left));
			// Email is added tenth, so its second number is 9 while its ID is 23. Hire (ID 9) then
			// gets 10, and the numbers run on to ExpGroup (ID 22) with 18.
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Email, 9, 
				ReportColumns.StatusWidth, Labl_Col_Email, Labl_Col_Email,
				HAlign.Left, HAlign.Left, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Hire, 10, 
				ReportColumns.DateWidth, Labl_Col_Hire, Labl_Col_Hire,
				HAlign.Left, HAlign.Left));
			// These three money columns are the ones the report builder totals with SumSummary;
			// deductions use the wider MoneyWidthEx.
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.GrossYTD, 11, 
				ReportColumns.MoneyWidth, Labl_Col_Gross, Labl_Col_Gross, HAlign.Right, HAlign.Right, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.DeductYTD, 12, 
				ReportColumns.MoneyWidthEx, Labl_Col_Deduct, Labl_Col_Deduct, 
				HAlign.Right, HAlign.Right, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.NetYTD, 13, 
				ReportColumns.MoneyWidth, Labl_Col_Net, Labl_Col_Net, 
				HAlign.Right, HAlign.Right, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.TermDate, 14, 
				ReportColumns.DateWidth, Labl_Col_TermDate, Labl_Col_TermDate,
				HAlign.Left, HAlign.Left, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.TermReason, 15, 
				ReportColumns.StatusWidth, Labl_Col_TermReason, Labl_Col_TermReason,
				HAlign.Left, HAlign.Left, false));		
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.Department, 16, 
				ReportColumns.StatusWidth, Labl_Col_Department, Labl_Col_Department,
				HAlign.Left, HAlign.Left, false));
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.JobCat, 17, 
				ReportColumns.StatusWidth, Labl_Col_JobCat, Labl_Col_JobCat,
				HAlign.Left, HAlign.Left, false));		
			AllColumns.Add(new SimplyReportColumn((int) ColumnID.ExpGroup, 18, 
				ReportColumns.StatusWidth, Labl_Col_ExpGroup, Labl_Col_ExpGroup,
				HAlign.Left, HAlign.Left, false));
				
			// after the preceding columns, the user-defined columns start at 13

			int offset = (int)ColumnID.UserDefinedStart;
			// Employee titles for the current language get IDs from 13 upward; the last argument,
			// 19, is one past the 18 given to the final fixed column.
			AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).EmployeeTitles, offset,
				19);
		}
		
		/// <summary>
		/// A fresh instance is filled by CopyTo rather than rebuilt through InitDefault.
		/// </summary>
		public override object Clone() {
			EmployeeGroupedListColumns rval = new EmployeeGroupedListColumns();
			CopyTo(rval);
			return rval;
		}

		/// <summary>
		/// Only an exact type match gets past the second check, so a subclass instance never
		/// compares equal; beyond that the result is the base comparison.
		/// </summary>
		public override bool Equals(object o) {
			if(o == null) return false;
			if(GetType() != o.GetType()) return false;
			EmployeeGroupedListColumns other = (EmployeeGroupedListColumns) o;
			if(!base.Equals(o)) return false;
 			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}

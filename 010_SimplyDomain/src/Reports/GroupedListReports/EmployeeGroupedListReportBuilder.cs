/*
 * Builds the employee grouped-list report. It loads employee rows using the option model's sort
 * and filter criteria, then fills in each row's year-to-date payroll amounts and expense-group
 * text. It maps each chosen column ID to a property of the row data and totals the three YTD
 * columns. CreateColumnForID stores the gross, deduction and net columns it creates in fields that
 * CreateSummaryCol then reads, so the summaries can only refer to real columns once the columns
 * have been mapped. Clicking a row with data drills down to that employee's detail.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports.GroupedListReports;
using System.Collections.Generic;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;

namespace Simply.Domain.Reports.GroupedListReports{
	public class EmployeeGroupedListReportBuilder : ListReportBuilder {

		/// <summary>
		/// Set as a side effect of CreateColumnForID and read by CreateSummaryCol; each stays null,
		/// or keeps a column from an earlier call, if its ID was not mapped in the current build.
		/// </summary>
		private DoubleColumn m_grossYTDCol;
		private DoubleColumn m_deductYTDCol;
		private DoubleColumn m_netTDCol;

		/// <summary>
		/// A row that carries data drills down to the employee detail for the row's ID; anything
		/// else falls back to the base behaviour.
		/// </summary>
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e) {
			if (e.Data != null) {
				return new DrillDownToEmployeeDetail((e.Data as EmpGrpListRptData).ID, false);
			}
			return base.GetDrillDownInfoForArgs(e);
		}

		/// <summary>
		/// Each SumSummary pairs a ColumnID value with the column object captured while the columns
		/// were mapped.
		/// </summary>
		protected override List<ColSummary> CreateSummaryCol() {	// per C# Coding Standards, List should be generic
			const int GrossCol = (int)EmployeeGroupedListColumns.ColumnID.GrossYTD;
			const int DeductCol = (int)EmployeeGroupedListColumns.ColumnID.DeductYTD;
			const int NetCol = (int)EmployeeGroupedListColumns.ColumnID.NetYTD;

			return new List<ColSummary>() {
				new SumSummary(GrossCol, m_grossYTDCol), //sum summary on Employee Gross YTD col
				new SumSummary(DeductCol, m_deductYTDCol), //sum summary on Employee Deduct YTD col
				new SumSummary(NetCol, m_netTDCol)
			}; //sum summary on Employee Net YTD col
		}

		/// <summary>
		/// Label for the record count, read from the Ledlists group.
		/// </summary>
		protected override string RecordCountItemString {
			get { return SimplyLanguage.Instance.GetString("Ledlists", "EMPSUM"); }
		}

		// convert a column from table (indicated by ID) to a column to be put in data viewer
		//
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			TableColumn	colremap = null;

			// Each fixed ID is bound by property name on the row data. Prov binds to ProvState,
			// PostalCode to FormatPostalZip, and the YTD columns to Gross, Held and Net, with "-"
			// as an extra argument.
			switch (col.ID) {
				case (int)EmployeeGroupedListColumns.ColumnID.Name:
					colremap = ConvertToTextColumn(col, "Name");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Street1:
					colremap = ConvertToTextColumn(col, "Street1");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Street2:
					colremap = ConvertToTextColumn(col, "Street2");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.City:
					colremap = ConvertToTextColumn(col, "City");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Prov:
					colremap = ConvertToTextColumn(col, "ProvState");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Country:
					colremap = ConvertToTextColumn(col, "Country");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.PostalCode:
					colremap = ConvertToTextColumn(col, "FormatPostalZip");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Phone1:
					colremap = ConvertToTextColumn(col, "Phone1");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Phone2:
					colremap = ConvertToTextColumn(col, "Phone2");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Hire:
					colremap = ConvertToDateColumn(col, "Hire");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.GrossYTD:
					// The chained assignment both returns the column and keeps it for
					// CreateSummaryCol.
					colremap = m_grossYTDCol = ConvertToDoubleColumn(col, "Gross", "-");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.DeductYTD:
					colremap = m_deductYTDCol = ConvertToDoubleColumn(col, "Held", "-");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.NetYTD:
					colremap = m_netTDCol = ConvertToDoubleColumn(col, "Net", "-");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.TermDate:
					colremap = ConvertToDateColumn(col, "Term");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.TermReason:
					colremap = ConvertToTextColumn(col, "TerminationExplanation");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Department:
					colremap = ConvertToTextColumn(col, "DeptDescToUse");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.JobCat:
					colremap = ConvertToTextColumn(col, "JobCatNameToUse");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.ExpGroup:
					colremap = ConvertToTextColumn(col, "ExpGroupStr");
					break;
				case (int)EmployeeGroupedListColumns.ColumnID.Email:
					colremap = ConvertToTextColumn(col, "Email");
					break;
				// Explicit cases are matched first, so an ID listed above is never treated as
				// user-defined even if it falls in the range below. An unknown ID outside that
				// range leaves colremap null.
				default:
					// handle the UserDefined columns, which have no single ColumnID value each
					if (col.ID >= (int)EmployeeGroupedListColumns.ColumnID.UserDefinedStart &&
						col.ID <= (int)EmployeeGroupedListColumns.ColumnID.UserDefinedStart + CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).EmployeeTitles.NumTitles - 1) {
						// Turns the ID into a 1-based field suffix: ID 13 gives UsrDfnd1 and ID 15
						// gives UsrDfnd3. The range check above caps it at the number of employee
						// titles.
						int userDefinedNumber = col.ID - (int)EmployeeGroupedListColumns.ColumnID.UserDefinedStart + 1;
						colremap = ConvertToTextColumn(col, "UsrDfnd" + userDefinedNumber); // Iterate through the UsrDef columns
					}
					break;
			}
			return colremap;
		}

		/// <summary>
		/// Loads the rows and enriches each one in place before returning the same list, so the YTD
		/// and expense-group properties are set before the report reads them.
		/// </summary>
		protected override IBasicList GetAllReportRows() {
			ListReportOptions opMod = (ListReportOptions) OptionsModel;           //get the option mod
			IBasicList sortCrit = opMod.GetSortCriteria();
			IBasicList filtCrit = opMod.GetFilterCriteria();

			EmpGrpListRptDataList coll = new EmpGrpListRptDataList();
			coll.Load(sortCrit, filtCrit);
			
			// Expense groups are loaded once, before the loop, so each row looks its group up by
			// key.
			GroupExpenseList expGrpColl = new GroupExpenseList();
			expGrpColl.LoadAll();
			
			
			string defaultExpGroupStr = SimplyLanguage.Instance.GetString("Setup", "DEFEXPGRP");
			
			double YTDgross;
			double YTDdeduct;
			double YTDnet;
			
			foreach(EmpGrpListRptData data in coll) {
				// Outside shared mode the YTD amounts come from the employee record manager; in
				// shared mode SAReport returns them through out parameters.
				if (!SimplySystem.Instance.SharedMode) {
					EmployeeListRecCdn empGrpListRec 
						= (EmployeeListRecCdn) EmployeeListRecMgr.Instance.GetRecById(data.ID);
					data.Gross = empGrpListRec.GrossYtd;
					data.Held = empGrpListRec.HeldYtd;
					data.Net = empGrpListRec.NetYtd;
				} else {
					SAReport.GetYtdAmounts(data.ID, out YTDgross, out YTDdeduct, out YTDnet);
					data.Gross = YTDgross;
					data.Held = YTDdeduct;
					data.Net = YTDnet;
				}		

				
				// now get the expGroup string
				//
				if (data.ExpGrpId == 0) {
					data.ExpGroupStr = defaultExpGroupStr;
				} else {
					GroupExpense expGrp = expGrpColl.GetByKey(data.ExpGrpId);
					if (expGrp != null) {
						// English uses Desc; every other language uses DescF.
						if (SimplyLanguage.Instance.UseEnglish())
							data.ExpGroupStr = expGrp.Desc;
						else
							data.ExpGroupStr = expGrp.DescF;
					}
				}
			}
			
			return coll;
		}
	}
}

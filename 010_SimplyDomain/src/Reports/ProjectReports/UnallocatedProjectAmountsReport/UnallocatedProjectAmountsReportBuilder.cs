/*
 * Builds the unallocated project amounts report from records loaded with the option values.
 * CreateRawData gets the records through GetReportData and wraps each one in
 * UnallocatedProjectAmountsReportData. It keeps only rows whose module code is valid and selected,
 * counts project changes for the closing count row, and sorts by AcctId. CreateDescriptor adds the
 * groupings from CreateGroups, which also stores the index of the transaction header group in
 * m_transGroupIdx. GetDrillDownInfoForArgs compares against that index, so drill-downs resolve
 * only after the groupings are built, and AddReportRows reads the count that CreateRawData sets.
 */
using System;
using HAlign = Sage.Simply.DataViewerFramework.Domain.HAlign;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
	//**************************** UnallocatedProjectAmountsReportBuilder class ********************************

	//This class is the builder for the UnallocatedProjectAmounts Report.

	public class UnallocatedProjectAmountsReportBuilder : ReportBuilderDrillToReport
	{
		//*************** UnallocatedProjectAmountsReportBuilder -- member variables ***************
		//The following member variables are set by CreateRawData.
		private int m_numTrans = 0;
		//*************** End of UnallocatedProjectAmountsReportBuilder - member variables ***************


		//*************** UnallocatedProjectAmountsReportBuilder - construction ***************
		public UnallocatedProjectAmountsReportBuilder() : base()
		{
		}
		//*************** UnallocatedProjectAmountsReportBuilder - construction ***************


		//*************** UnallocatedProjectAmountsReportBuilder - Member Accessors ***************
		//The following member variables are set by CreateRawData.
		//
		public int NumberOfTransactions
		{
			get {return m_numTrans;}
		}
		//*************** End of UnallocatedProjectAmountsReportBuilder - Member Accessors ***************


		//*************** UnallocatedProjectAmountsReportBuilder - protected stuff ***************
		//Retreive actual options object from base.
		protected UnallocatedProjectAmountsReportOptions ReportOptions
		{
			// The as cast yields null if OptionsModel is some other options type, and every later
			// ReportOptions member access would then throw.
			get {return OptionsModel as UnallocatedProjectAmountsReportOptions;}
		}

		//Indent for the detail rows.
		protected override int DetailIndent
		{
			get {return 120;}
		}

		//
		protected override Sage.Simply.DataViewerFramework.Data.RawData CreateRawData()
		{
			// Starts at 0, so kept rows with ProjId 0 that come before any other project are not
			// counted as a transaction.
			int lastProjId = 0;

			UpdateProgress(0);

			var data = GetReportData();
			var dataList = new List<object>();

			RecCount = data.Count;
			// Reset on each build so that a rebuild does not add to the previous count.
			m_numTrans = 0;

			foreach (UnallocatedProjectAmountsRptData rec in data)
			{
				// On abort the partly built list is dropped and an empty list is returned, but
				// m_numTrans keeps the count reached so far.
				if (IsAborted)
				{
					dataList.Clear();
					break;
				}

				CalculateAndUpdateProgress();

				// Construction turns the record's module and journal type into one of the report's
				// own module codes, which the filter below tests.
				var rptData = new UnallocatedProjectAmountsReportData(rec);

				//Skip items of unknown or unselected modules.
				if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_INVALID ||
					!InModuleList(ReportOptions.ModuleCategory.SelectedItemIdList, rptData.Module))
					continue;

				dataList.Add(rptData);

				// A transaction is counted each time ProjId changes between consecutive kept rows,
				// so the count depends on load order: ProjIds 5,5,7,5 give 3, not 2.
				if (rptData.ProjId != lastProjId)
				{
					lastProjId = rptData.ProjId;
					++m_numTrans;
				}
			}

			var viewData = new ListData(dataList);

			//Sort by Account.
			viewData.Sort.Add(new DataSort(new PropertySort("AcctId")));

			return viewData;
		}

		/// <summary>
		/// Passes the fiscal year, the two include flags, the fiscal date range and the user's
		/// filter criteria; the sort criteria are not passed, because CreateGroups applies them as
		/// groupings.
		/// </summary>
		protected IBasicList GetReportData()
		{
			var rcdList = new UnallocatedProjectAmountsRptDataList();
			
			rcdList.Load(
				ReportOptions.FiscalYear,
				ReportOptions.ShowUnallocated,
				ReportOptions.ShowPartiallyAllocated,
				ReportOptions.FiscalData.StartDate,
				ReportOptions.FiscalData.EndDate,
				ReportOptions.ReportSortFilter.GetFilterCriteria());

			return rcdList;
		}
		
		//
		protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
		{
			return new UnallocatedProjectAmountsReportViewer(data, descriptor);
		}

		//
		protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			// Maps column IDs 0 to 3 to property names that
			// UnallocatedProjectAmountsReportData.GetPropertyValue answers; any other ID leaves
			// the column null.
			TableColumn column = null;

			switch (col.ID)
			{
				case 0:		//Account number
					column = ConvertToTextColumn(col, "AcctNumString");
					break;

				case 1:		//Account name
					column = ConvertToTextColumn(col, "AcctName");
					break;

				case 2:		//Account amount
					column = ConvertToDoubleColumn(col, "AcctAmount");
					break;

				case 3:		//Unallocated amount
					column = ConvertToDoubleColumn(col, "UnallocAmount");
					break;
			}

			return column;
		}

		protected override DataViewerDescriptor CreateDescriptor()
		{
			// CreateGroups must run here because it sets m_transGroupIdx, which drill-down
			// handling reads; if the base descriptor is not tabular the cast gives null and the
			// next line throws.
			var descriptor = base.CreateDescriptor() as TabularDescriptor;
			descriptor.Groupings = CreateGroups();

			return descriptor;
		}
		//*************** End of UnallocatedProjectAmountsReportBuilder - protected stuff ***************

		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// rec is null when the clicked row's data is not a report row; only rows in the
			// transaction header group drill, and every other group returns null.
			var rec = e.Data as UnallocatedProjectAmountsReportData;

			if (e.Group == m_transGroupIdx)
			{
				// Column 3 opens the aged detail or employee report; any other column of the
				// header opens the journal entry.
				if (e.Column == 3)		//Comment column
					return CreateJourHeaderLineCommentDrillDownInfo(rec);
				else
					return CreateJourHeaderLineDrillDownInfo(rec);
			}

			return null;
		}
		//*************** End of UnallocatedProjectAmountsReportBuilder - drill downs ***************

		protected override void AddReportRows()
		{
			// The resource text is a format string that takes the count as its first argument; the
			// blank row separates it from the report body.
			string text = SimplyLanguage.Instance.GetString("Misc", "MISC_NUM_JENT");

			Viewer.AddReportRow("");
			Viewer.AddReportRow(
				String.Format(text, NumberOfTransactions),
				OptionsModel.CreateTextualStyle(RowType.TotalRow));	//Use Total Text Style, same as Grand Total
        }

        private List<DataGrouping> CreateGroups()
        {
            // Grouping order is the nesting order: module first, then the user's sort fields, then
            // a ProjId group if none of them was the entry number, and the transaction header
            // last.
            var groupingList = new List<DataGrouping>();

            //Add Module Grouping
            var grouping = new TabularReportGrouping("Module", "ModuleName", 0);
            grouping.Style = ReportOptions.CreateTextualStyle(RowType.TotalRow);
            grouping.RepeatHorizontal = true;

            groupingList.Add(grouping);

            // Add based on defined user sorts.
            bool isProjectSort = false;
            IBasicList sortCriteria = ReportOptions.ReportSortFilter.GetSortCriteria();
            var sf = ReportOptions.ReportSortFilter as UnallocatedProjectAmountsReportSortFilter;
            // Each sort criterion whose ID equals one of the sort filter's field IDs becomes a
            // grouping in the sort's direction, and other IDs add nothing; sf is null if
            // ReportSortFilter is another type, and the comparisons would then throw.
            foreach (SortCriteria s in sortCriteria)
            {
                grouping = null;
                if (s.ID == sf.JENum)
                {
                    grouping = new TabularReportGrouping("ProjId", "", 0);
                    grouping.ReportSpacing = ReportSpacing.NoSpacing;
                    isProjectSort = true;
                }
                else if (s.ID == sf.JEDate)
                {
                    grouping = new TabularReportGrouping("JourDate", "", 0);
                    grouping.ReportSpacing = ReportSpacing.Blank;
                }
                else if (s.ID == sf.Source)
                {
                    grouping = new TabularReportGrouping("Source", "", 0);
                    grouping.ReportSpacing = ReportSpacing.Blank;
                }
                if (grouping != null)
                {
                    grouping.Direction = s.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
                    groupingList.Add(grouping);
                }
            }
            //Default to transaction number if not already sorted by sort options
            if (!isProjectSort)
            {
                grouping = new TabularReportGrouping("ProjId", "", 0);
                grouping.ReportSpacing = ReportSpacing.NoSpacing;
                groupingList.Add(grouping);
            }

            //Add the Transaction Group
            grouping = new TabularReportGrouping("ProjId");
            //column 1 = Date, column 2 = Entry Number, column 3 = Source, column 4 = Comment
            TableColumn dateColumn = new DateColumn(-1, "", "JourDate", CalcColWidthInPts(UnallocatedProjectAmountsReportColumns.JourDateColWidth));
            // Each of the four header columns uses ID -1 and an empty title and is left aligned,
            // visible and unsorted; widths come from the report's column width constants converted
            // to points.
            dateColumn.HeaderAlign = HAlign.Left;
            dateColumn.DataAlign = HAlign.Left;
            dateColumn.Hidden = false;
            dateColumn.SortState = SortState.Unsorted;
            dateColumn.IsPrimarySort = false;

            TableColumn entryColumn = new TextColumn(-1, "", "EntryNumberString", CalcColWidthInPts(UnallocatedProjectAmountsReportColumns.EntryNumberColWidth));
            entryColumn.HeaderAlign = HAlign.Left;
            entryColumn.DataAlign = HAlign.Left;
            entryColumn.Hidden = false;
            entryColumn.SortState = SortState.Unsorted;
            entryColumn.IsPrimarySort = false;

            TableColumn sourceColumn = new TextColumn(-1, "", "SourceDispString", CalcColWidthInPts(UnallocatedProjectAmountsReportColumns.EntrySourceColWidth));
            sourceColumn.HeaderAlign = HAlign.Left;
            sourceColumn.DataAlign = HAlign.Left;
            sourceColumn.Hidden = false;
            sourceColumn.SortState = SortState.Unsorted;
            sourceColumn.IsPrimarySort = false;

            TableColumn commentColumn = new TextColumn(-1, "", "Comment", CalcColWidthInPts(UnallocatedProjectAmountsReportColumns.CommentColWidth));
            commentColumn.HeaderAlign = HAlign.Left;
            commentColumn.DataAlign = HAlign.Left;
            commentColumn.Hidden = false;
            commentColumn.SortState = SortState.Unsorted;
            commentColumn.IsPrimarySort = false;

            // The columns are added as date, entry number, source and comment, and drill-down
            // handling treats column 3 as the comment.
            grouping.GroupColumns = new List<TableColumn>(4);
            grouping.GroupColumns.Add(dateColumn);
            grouping.GroupColumns.Add(entryColumn);
            grouping.GroupColumns.Add(sourceColumn);
            grouping.GroupColumns.Add(commentColumn);

            grouping.Style = ReportOptions.CreateTextualStyle(RowType.LabelRow);
            grouping.Indent = 20;
            grouping.ReportSpacing = ReportSpacing.Blank;
            groupingList.Add(grouping);
            // Example: with no matching user sorts the list is module, ProjId, transaction, so the
            // index is 2; with date and entry number sorts it is module, JourDate, ProjId,
            // transaction, giving 3.
            m_transGroupIdx = groupingList.Count - 1;			//subtact 1 since groups start at 0.

            return groupingList;
        }
		//*************** End of UnallocatedProjectAmountsReportBuilder - Grouping stuff ***************


		//************** UnallocatedProjectAmountsReportBuilder - helper functions ******************
		private DrillDownInfo CreateJourHeaderLineDrillDownInfo(UnallocatedProjectAmountsReportData rptData)
		{
			//Drill to purchases sourced items.   
			if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_PURCHASE)
			{
				// Purchase rows drill with the same VEN and INADJUST pair that TransformModule
				// turned into MODULE_PURCHASE; general and inventory adjustment rows reach no
				// branch and return null.
				return new DrillDownToJournal(MODULES.VEN,
										  JOURNALTYPES.INADJUST,
										  rptData.RecNum,
										  rptData.JourDate,
										  rptData.ProjId,
										  rptData.Source,
										  0,
										  -1);
			}

			//Drill to payments sourced items
			if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_PAYMENT)
			{
				// Class is tested before the book: class 2 and class 4 use INADJUST with last
				// arguments 3 and 6, and any other class uses PURCHN, with 4 for the
				// OnlineBusiness book and -1 for any other book.
				if (rptData.Class == 2)
				{
					return new DrillDownToJournal(MODULES.VEN,
											  JOURNALTYPES.INADJUST,
											  rptData.RecNum,
											  rptData.JourDate,
											  rptData.ProjId,
											  rptData.Source,
											  0,
											  3);
				}
				else if (rptData.Class == 4)
				{
					return new DrillDownToJournal(MODULES.VEN,
											  JOURNALTYPES.INADJUST,
											  rptData.RecNum,
											  rptData.JourDate,
											  rptData.ProjId,
											  rptData.Source,
											  0,
											  6);
				}
				else if (ReportOptions.BookID == SIMPLY_BOOK_ID.OnlineBusiness)
				{
					return new DrillDownToJournal(MODULES.VEN,
											  JOURNALTYPES.PURCHN,
											  rptData.RecNum,
											  rptData.JourDate,
											  rptData.ProjId,
											  rptData.Source,
											  0,
											  4);
				}
				else
				{
					return new DrillDownToJournal(MODULES.VEN,
											  JOURNALTYPES.PURCHN,
											  rptData.RecNum,
											  rptData.JourDate,
											  rptData.ProjId,
											  rptData.Source,
											  0,
											  -1);
				}
			}

			//Drill to Sales sourced items.
			if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_SALES)
			{
				return new DrillDownToJournal(MODULES.CEN,
										  JOURNALTYPES.INADJUST,
										  rptData.RecNum,
										  rptData.JourDate,
										  rptData.ProjId,
										  rptData.Source,
										  0,
										  -1);
			}

			//Drill to Payroll Details if it was created by payroll
			if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_PAYROLL)
			{
				// JourDate.Value throws InvalidOperationException if the row has no date; only its
				// year is passed.
				return new DrillDownToEmployeeDetail(rptData.RecNum, rptData.JourDate.Value.Year);
			}

			//We aren't drilling to anywhere
			return null;
		}

		/// <summary>
		/// Purchase and payment rows share the vendor report, sales rows use the customer report
		/// and payroll rows the employee detail; a row has one module, so at most one check
		/// applies, and other modules return null.
		/// </summary>
		private DrillDownInfo CreateJourHeaderLineCommentDrillDownInfo(UnallocatedProjectAmountsReportData rptData)
		{
			//Drill to Vendor aged detail report
			DrillDownInfo drillToReport = null;

			if ((rptData.Module == UnallocatedProjectAmountsReportData.MODULE_PURCHASE)
									||
				(rptData.Module == UnallocatedProjectAmountsReportData.MODULE_PAYMENT))
			{
				drillToReport = new DrillDownVendorAgedDetail()
				{
					DrillToID = rptData.RecNum,
					AsAtDate = rptData.JourDate
				};
			}

			//Drill to Customer detail report.
			if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_SALES)
			{
				drillToReport = new DrillDownCustomerAgedDetail()
				{
					DrillToID = rptData.RecNum,
					AsAtDate = rptData.JourDate
				};
			}

			//Payroll - Drill to Payroll Details
			if (rptData.Module == UnallocatedProjectAmountsReportData.MODULE_PAYROLL)
			{
				// As in the journal drill, a row without a JourDate throws here.
				var employeeDetailReportBuilder = new DrillDownToEmployeeDetail(rptData.RecNum, rptData.JourDate.Value.Year);

				drillToReport = employeeDetailReportBuilder;
			}

			return drillToReport;
		}

		/// <summary>
		/// Linear search; an empty selection matches nothing, so every row would be skipped, which
		/// EnableOKButton in the options blocks by requiring at least one selected module.
		/// </summary>
		private bool InModuleList(IBasicList moduleList, int moduleId)
		{
			foreach (int id in moduleList)
			{
				if (moduleId == id)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Stays -1 until CreateGroups sets it.
		/// </summary>
		int		m_transGroupIdx = -1;		//Index of the transaction group.
		//*************** End of UnallocatedProjectAmountsReportBuilder -  helper functions ***************

  }	//*************** End of UnallocatedProjectAmountsReportBuilder class ***********************/
}

/*
 * Builds the project income summary report. For each project it produces a balance-forward line,
 * an optional balance-adjustment line, and one line per account whose total over the date range is
 * non-zero; when departments show, each account line is followed by per-department breakdown
 * lines. Account and department totals are loaded year by year and merged into one entry per
 * account ID or department. Rows are sorted by balance-forward index, account number and
 * department. They are grouped by project, with revenue and expense totals plus a
 * revenue-minus-expense line, and also by account when departments show. The summaries read
 * m_revenueCol and m_expenseCol, which only CreateColumnForID sets, for column IDs 3 and 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Data;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.ProjectReports
{
	public class ProjectIncomeSumReportBuilder : ProjectIncomeReportBuilder
	{
		#region Columns for Summation
		/// <summary>
		/// Stored when column 3 is created and reused by both summary builders; stays null if no
		/// column 3 is requested, and the same holds for m_expenseCol with column 4.
		/// </summary>
		private DoubleColumn m_revenueCol;
		private DoubleColumn m_expenseCol;

		/// <summary>
		/// Fills a revenue cell only on revenue-account lines and on lines with AccountNum 0 (the
		/// balance-forward lines set no account number). Every other row gets a null cell, so
		/// expense amounts never appear in this column.
		/// </summary>
		private class RevenueColumn : DoubleColumn
		{
			public RevenueColumn(int id, string header, string property, int width)
				: base(id, header, property, width)
			{
			}
			public override CellComponent CreateCell(object obj)
			{
				ProjectIncomeSumRptLine line = obj as ProjectIncomeSumRptLine;
				if (line != null)
				{
					if (line.AccountNum == 0 || line.IsRevenue)
					{
						return base.CreateCell(obj);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Mirror of RevenueColumn: fills a cell for non-revenue accounts and for lines with
		/// AccountNum 0, and returns null otherwise.
		/// </summary>
		private class ExpenseColumn : DoubleColumn
		{
			public ExpenseColumn(int id, string header, string property, int width)
				: base(id, header, property, width)
			{
			}
			public override CellComponent CreateCell(object obj)
			{
				ProjectIncomeSumRptLine line = obj as ProjectIncomeSumRptLine;
				if (line != null)
				{
					if (line.AccountNum == 0 || !line.IsRevenue)
					{
						return base.CreateCell(obj);
					}
				}
				return null;
			}
		}
		#endregion

		#region BuildRawData
		protected override RawData CreateRawData()
		{
			IBasicList list = GetReportData();
			ListData lstData = new ListData(list);

			// Add the sorts, with primary first.
			lstData.Sort.Add(new DataSort(new PropertySort("BalanceForwardIndex")));
			// BalanceForwardIndex is the primary key, so the -2 balance-forward line sorts before
			// the -1 adjustment line, and both come ahead of lines with higher indexes.
			lstData.Sort.Add(new DataSort(new PropertySort("AccountNum")));
			if (Options.ShowDepartments)
			{
				// Within one account, this puts the not-assigned line (DeptID 0) first and the
				// other-departments line (int.MaxValue) last.
				lstData.Sort.Add(new DataSort(new PropertySort("DeptID")));
			}
			return lstData;
		}
		#endregion

		#region Build Lines
		/// <summary>
		/// Constructs the account lines for a single project, adding department breakdown
		/// lines for each account when departments are shown.
		/// </summary>
		/// <param name="projectData"></param>
		protected override IList BuildAccountLines(ProjectStartBalanceData projectData)
		{
			BasicList<ProjectIncomeSumRptLine> newAccountLines = new BasicList<ProjectIncomeSumRptLine>();
			ProjectSumAmountList projReportDataList = BuildAccountLinesHelper(projectData.ProjectId);
			// append the records together
			int index = 0;
			foreach (ProjectSumAmount data in projReportDataList)
			{
				// Progress runs on a 0–1000 scale across all projects, with integer division. For
				// example, RecCount 4, ProjectIndex 1 and item 5 of 10 give 250 + 125 = 375. An
				// empty list never enters the loop, so its Count is never a divisor.
				this.UpdateProgress(ProjectIndex * 1000 / RecCount + index * 1000 / RecCount / projReportDataList.Count);
				AcctNum acctNum = new AcctNum(data.AcctNum);
				// Revenue versus expense is decided by account range, not by the sign of the
				// amount.
				bool isRevenue = AccountRanges.Instance.IsRevenueAcct(acctNum);
				// Zero-total accounts are skipped together with their whole department breakdown.
				if (data.Total != 0)
				{
					ProjectIncomeSumRptLine newLine = ConstructProjectIncomeSumRptLine(projectData, data.ID, data.AcctNum, data.DeptID, data.Total, isRevenue); 
					newAccountLines.Add(newLine);
					if (Options.ShowDepartments)
					{
						// Also renames newLine to the not-assigned department and subtracts
						// department amounts from it. The breakdown lines follow their parent line
						// directly.
						List<ProjectIncomeSumRptLine> newLinesWithDepts = BuildAccountDeptLines(projectData, newLine, isRevenue);
						newAccountLines.AddRange(newLinesWithDepts);
					}
				}
				index++;
			}
			return newAccountLines;
		}

		/// <summary>
		/// Always returns a one-item list. Revenue and expense come from GetProjBalanceForward
		/// through ref parameters.
		/// </summary>
		protected override IList BuildBalanceForwardLines(ProjectStartBalanceData projectData)
		{
			double revenue = 0, expense = 0;
			ProjectIncomeSumRptLine balanceForwardLine = new ProjectIncomeSumRptLine();
			balanceForwardLine.ProjectID = projectData.ProjectId;

			GetProjBalanceForward(projectData, ref revenue, ref expense);

			if (Options.ShowDepartments)
			{
				// The label goes in the department column when departments show, and in the
				// account name column otherwise.
				balanceForwardLine.DeptName = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");
			}
			else
			{
				balanceForwardLine.AccountName = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");
			}
			if (SimplyLanguage.Instance.UseEnglish())
			{
				// Name is used when UseEnglish is true, otherwise NameF; the same rule appears in
				// every line builder here.
				balanceForwardLine.ProjectName = projectData.Name;
			}
			else
			{
				balanceForwardLine.ProjectName = projectData.NameF;
			}

			balanceForwardLine.Revenue = revenue;
			balanceForwardLine.Expense = expense;
			balanceForwardLine.BalanceForwardIndex = -2;

			return new List<ProjectIncomeRptLineBase>() { balanceForwardLine };
		}

		protected override IList BuildChangeToBalanceForwardLines(ProjectStartBalanceData projectData)
		{
			// Don't bother creating a line with elements if we aren't to display anything   
			double revenue = 0, expense = 0;

			GetChangeToBalanceForward(projectData, ref revenue, ref expense);
			// Returns null instead of a list when both amounts are exactly zero, so callers must
			// accept a null result.
			if (revenue == 0.0d && expense == 0.0d)
			{
				return null;
			}
			ProjectIncomeSumRptLine balanceForwardLine = new ProjectIncomeSumRptLine();
			balanceForwardLine.ProjectID = projectData.ProjectId;

			if (Options.ShowDepartments)
			{
				balanceForwardLine.DeptName = SimplyLanguage.Instance.GetString("Misc", "MISCFBALADJ");
			}
			else
			{
				balanceForwardLine.AccountName = SimplyLanguage.Instance.GetString("Misc", "MISCFBALADJ");
			}
			if (SimplyLanguage.Instance.UseEnglish())
			{
				balanceForwardLine.ProjectName = projectData.Name;
			}
			else
			{
				balanceForwardLine.ProjectName = projectData.NameF;
			}

			balanceForwardLine.Revenue = revenue;
			balanceForwardLine.Expense = expense;
			balanceForwardLine.BalanceForwardIndex = -1;

			return new List<ProjectIncomeRptLineBase>() { balanceForwardLine };
		}
		#endregion

		#region Build DataViewerDescriptor
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)

		{
			// Column IDs 0–4 map to properties. Any other ID returns null.
			TableColumn newCol = null;
			switch (col.ID)
			{
				case 0:
					newCol = ConvertToTextColumn(col, "AccountNumStr");
					break;
				case 1:
					newCol = ConvertToTextColumn(col, "AccountName");
					break;
				case 2:
					newCol = ConvertToTextColumn(col, "DeptName");
					break;
				case 3:
					// The chained assignment keeps the column for the summaries as well as
					// returning it.
					newCol = m_revenueCol = ConvertToRevenueColumn(col, "Revenue");
					break;
				case 4:
					newCol = m_expenseCol = ConvertToExpenseColumn(col, "Expense");
					break;
			}
			return newCol;
		}
		protected override DataViewerDescriptor CreateDescriptor()
		{
			// The base descriptor must be a TabularDescriptor; otherwise the cast yields null and
			// setting Groupings throws.
			TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
			descriptor.Groupings = CreateGroups();			
			return descriptor;
		}

		/// <summary>
		/// Returns DrillDownInfo object with information from e
		/// </summary>
		/// <param name="e">ReportItemEventArgs with information to create DataViewerDrilldownInfo object</param>
		/// <returns>DataViewerDrilldownInfo object with information from e</returns>
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// Group 0 is the project header. Its drilldown covers the whole project, with account
			// ID 0.
			if (e.Group == 0 && e.Data != null)
			{
				ProjectIncomeSumRptLine summaryData = e.Data as ProjectIncomeSumRptLine;
				if (summaryData != null)
				{
					return new DrillDownToProjectIncomeDetail(summaryData.ProjectID, 0, 
						Options.BalanceForward, Options.ShowDepartments,
						Options.SelectDepts.SelectedItemIdList,
						Options.SelectDepts.IncludeNoDepts, Options.SelectDepts.IncludeOtherDepts);
				}
			}
			else if (e.Row != -1 && e.Data != null)
			{
				ProjectIncomeSumRptLine line = e.Data as ProjectIncomeSumRptLine;
				// A line with no account ID and a negative BalanceForwardIndex is a
				// balance-forward or adjustment row, and it falls back to the base drilldown.
				if (line == null || (line.AccountID == 0 && line.BalanceForwardIndex < 0)) // no drilldown for balance forward and changeof balforward
				{
					return base.GetDrillDownInfoForArgs(e);
				}
				// When departments show, account rows reach the base drilldown at the end instead.
				if (!Options.ShowDepartments)
				{
					// Dept drill through not support yet. DE956
					return new DrillDownToProjectIncomeDetail(line.ProjectID, line.AccountID, Options.BalanceForward, Options.ShowDepartments,
						Options.SelectDepts.SelectedItemIdList, Options.SelectDepts.IncludeNoDepts, Options.SelectDepts.IncludeOtherDepts);
				}
			}

			return base.GetDrillDownInfoForArgs(e);
		}

		private List<DataGrouping> CreateGroups()
		{
			List<DataGrouping> groupList = new List<DataGrouping>();

			// Group by Project
			TabularReportGrouping oneProjectGroup = new TabularReportGrouping("ProjectName",
				"ProjectName", 0);
			oneProjectGroup.Style = Options.CreateTextualStyle(RowType.LabelRow);
			oneProjectGroup.RepeatHorizontal = true;

			// The project group carries two summaries: revenue and expense totals first, then the
			// net line.
			ReportSummary acctTotals = CreateRevExpSummary();
			oneProjectGroup.AddSummary(acctTotals);
			
			// net revenue - expense
			ReportSummary netSummary = CreateRevMinusExpSummary();
			oneProjectGroup.AddSummary(netSummary);

			groupList.Add(oneProjectGroup);

			// Subgroup by account
			if (Options.ShowDepartments)
			{
				// The account subgroup labels rows with the account number when AcctInRpt is set,
				// and with the account name otherwise.
				oneProjectGroup = new TabularReportGrouping("AccountNum",
					(CompOther.Instance.AcctInRpt) ? "AccountNumStr" :
					"AccountName",
					5);
				oneProjectGroup.Style = Options.CreateTextualStyle(RowType.LabelRow);
				oneProjectGroup.GroupColumns = new List<TableColumn>();

				if (CompOther.Instance.AcctInRpt)
				{
					// The account number column is added only when AcctInRpt is set. The name
					// column is always added.
					int width = ConvertAvgCharsToPoints(ReportColumns.AcctNumWidth, oneProjectGroup.Style);
					oneProjectGroup.GroupColumns.Add(new TextColumn(-1, String.Empty, "AccountNumStr", width));
				}
				
				int acctNameWidth = ConvertAvgCharsToPoints(ReportColumns.AcctNameWidth, oneProjectGroup.Style);
				oneProjectGroup.GroupColumns.Add(new TextColumn(-1, String.Empty, "AccountName", acctNameWidth));
				oneProjectGroup.RepeatHorizontal = true;

				acctTotals = CreateRevExpSummary();
				oneProjectGroup.AddSummary(acctTotals);

				groupList.Add(oneProjectGroup);
			}
			return groupList;
		}

		private ReportSummary CreateRevMinusExpSummary()
		{
			List<ColSummary> revenuecolSum = new List<ColSummary>();
			// Places revenue minus expense in column 3, the revenue column. For example, 1200
			// revenue and 450 expense show 750.
			revenuecolSum.Add(new DiffSumOfTwoColSummary(3, m_revenueCol, m_expenseCol));
			return new ReportSummary(String.Empty, revenuecolSum)
			{
				SingleLineBefore = false,
				BlankRowBefore = true,
				SummaryText = SimplyLanguage.Instance.GetString("Projrep", "PRJRREVMINEXP"),
				SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.LabelRow)
			};
		}

		private ReportSummary CreateRevExpSummary()
		{
			// Columns to total
			List<ColSummary> colSummaries = new List<ColSummary>();
			colSummaries.Add(new SumSummary(3, m_revenueCol));
			colSummaries.Add(new SumSummary(4, m_expenseCol));
			// The totals are suppressed for a group that holds a single item.
			return new ReportSummary(String.Empty, colSummaries)
			{
				SuppressForSingleItem = true
			};
		}
		#endregion

		#region Build Helpers
		/// <summary>
		/// Loads account totals for each fiscal year in the date range and merges entries with the
		/// same ID by adding their totals. For example, ID 7 with 100 in one year and 50 in the
		/// next yields a single entry of 150. The first entry seen for an ID is the object that
		/// gets updated. When NumYears is 0, the result is empty.
		/// </summary>
		private ProjectSumAmountList BuildAccountLinesHelper(int projectID)
		{
			DateTime? fromDate = Options.DateRange.StartDate;
			DateTime? toDate = Options.DateRange.EndDate;
			ReportYearUtil yearUtil = new ReportYearUtil(fromDate, toDate);
			bool hasMoreYearsToProcess = yearUtil.NumYears > 0;
			ProjectSumAmountList thisProjReportDataList = new ProjectSumAmountList();
			// append the records together
			while (hasMoreYearsToProcess)
			{
				ProjectSumAmountList curYrReportDataList = new ProjectSumAmountList();
				curYrReportDataList.LoadAcct(yearUtil.CurrentYear, projectID, yearUtil.StartDate, yearUtil.EndDate, SelectedAcctNumList);
				foreach (ProjectSumAmount data in curYrReportDataList)
				{
					bool dataExisting = false;
					for (int j = 0; j < thisProjReportDataList.Count; j++)
					{
						if (data.ID == thisProjReportDataList[j].ID)
						{
							dataExisting = true;
							thisProjReportDataList[j].Total += data.Total;
						}
					}
					if (!dataExisting)
					{
						thisProjReportDataList.Add(data);
					}
				}
				hasMoreYearsToProcess = yearUtil.ProceedToNextYear();
			}
			return thisProjReportDataList;
		}

		/// <summary>
		/// notAssignedLine starts with the account's full total. It gets a zero line for each
		/// selected department, plus an other-departments line (DeptID int.MaxValue) when fewer
		/// departments are selected than exist. Every non-zero department amount is subtracted from
		/// the not-assigned line and added to the matching selected line or to the other line. For
		/// example, a revenue total of 1000, with 300 in selected department 3 and 200 in
		/// unselected department 9, ends with not-assigned 500, department 3 at 300 and other at
		/// 200.
		/// </summary>
		private List<ProjectIncomeSumRptLine> BuildAccountDeptLines(ProjectStartBalanceData projectData, ProjectIncomeSumRptLine notAssignedLine, bool isRevenue)
		{
			// DE1358: update the notAssignedLine to have the correct name
			notAssignedLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");

			List<ProjectIncomeSumRptLine> newLines = new List<ProjectIncomeSumRptLine>();
			ProjectIncomeSumRptLine newLine;
			foreach (int deptID in Options.SelectDepts.SelectedItemIdList)
			{
				newLine = ConstructProjectIncomeSumRptLine(projectData, notAssignedLine.AccountID, notAssignedLine.AccountNum, deptID, 0, isRevenue);
				newLines.Add(newLine);
			}
			bool showOtherLines = Options.SelectDepts.SelectedItemIdList.Count < DeptList.Count;
			ProjectIncomeSumRptLine otheriDeptsLine = new ProjectIncomeSumRptLine();
			if (showOtherLines)
			{
				otheriDeptsLine = ConstructProjectIncomeSumRptLine(projectData, notAssignedLine.AccountID, notAssignedLine.AccountNum, int.MaxValue, 0, isRevenue);
				newLines.Add(otheriDeptsLine);
			}

			// Department totals are reloaded per account across every year in the range.
			ProjectSumAmountList projReportDataList = BuildAccountDeptLinesHelper(notAssignedLine.ProjectID, notAssignedLine.AccountNum);
			// existing total is for no deptartment and current line is for noname department
			// change assigned line accordingly.
			foreach (ProjectSumAmount data in projReportDataList)
			{
				// amounts assigned to a department are taken out of the not-assigned line
				if (data.DeptID != 0)
				{
					if (isRevenue)
					{
						notAssignedLine.Revenue -= data.Total;
					}
					else
					{
						notAssignedLine.Expense -= data.Total;
					}
				}
				if (Options.SelectDepts.SelectedItemIdList.Contains(data.DeptID))
				{
					// assign to a specific department
					for (int i = 0; i < newLines.Count; i++)
					{
						if (newLines[i].DeptID == data.DeptID)
						{
							if (isRevenue)
							{
								newLines[i].Revenue += data.Total;
							}
							else
							{
								newLines[i].Expense += data.Total;
							}
						}
					}
					// Skips the other-departments step, so each amount lands on only one line.
					continue;
				}
				if (showOtherLines && data.DeptID != 0)
				{
					// assign to other departments
					if (isRevenue)
					{
						otheriDeptsLine.Revenue += data.Total;
					}
					else
					{
						otheriDeptsLine.Expense += data.Total;
					}
				}
			}
			return newLines;
		}

		/// <summary>
		/// Uses the same year-by-year merge as BuildAccountLinesHelper, but keyed on DeptID and
		/// limited to one project and account.
		/// </summary>
		private ProjectSumAmountList BuildAccountDeptLinesHelper(int projID, int acctNum)
		{
			DateTime? fromDate = Options.DateRange.StartDate;
			DateTime? toDate = Options.DateRange.EndDate;
			ReportYearUtil yearUtil = new ReportYearUtil(fromDate, toDate);
			bool hasMoreYearsToProcess = yearUtil.NumYears > 0;
			ProjectSumAmountList thisProjReportDataList = new ProjectSumAmountList();
			// append the records together
			while (hasMoreYearsToProcess)
			{
				ProjectSumAmountList curYrReportDataList = new ProjectSumAmountList();
				curYrReportDataList.LoadDept(yearUtil.CurrentYear, projID, acctNum, yearUtil.StartDate, yearUtil.EndDate);

				foreach (ProjectSumAmount data in curYrReportDataList)
				{
					bool dataExisting = false;
					for (int j = 0; j < thisProjReportDataList.Count; j++)
					{
						if (data.DeptID == thisProjReportDataList[j].DeptID)
						{
							dataExisting = true;
							thisProjReportDataList[j].Total += data.Total;
						}
					}
					if (!dataExisting)
					{
						thisProjReportDataList.Add(data);
					}
				}
				hasMoreYearsToProcess = yearUtil.ProceedToNextYear();
			}
			return thisProjReportDataList;
		}

		/// <summary>
		/// Puts total into Revenue or Expense depending on isRevenue, leaving the other at 0.
		/// IsRevenue is recorded so that RevenueColumn and ExpenseColumn can decide which cell to
		/// show.
		/// </summary>
		private ProjectIncomeSumRptLine ConstructProjectIncomeSumRptLine(ProjectStartBalanceData projectData, int acctID, int acctNum, int deptID, double total, bool isRevenue)
		{
			ProjectIncomeSumRptLine thisLine = new ProjectIncomeSumRptLine();
			thisLine.ProjectID = projectData.ProjectId;
			if (SimplyLanguage.Instance.UseEnglish())
			{
				thisLine.ProjectName = projectData.Name;
			}
			else
			{
				thisLine.ProjectName = projectData.NameF;
			}
			thisLine.AccountID = acctID;
			thisLine.AccountNum = acctNum;
			int listNdx = 0;
			string acctName = String.Empty;
			// The account name is found in two steps: first the list index from the account ID,
			// then the name from that index.
			AccountListRecMgr.Instance.FindNdxById(acctID, ref listNdx);
			AccountListRecMgr.Instance.GetNameByNdx(listNdx, ref acctName);
			thisLine.AccountName = acctName;

			// DeptID and DeptName are set only when departments show. Department 0 and
			// int.MaxValue get fixed labels; any other department is looked up by ID.
			if (Options.ShowDepartments)
			{
				thisLine.DeptID = deptID;
				if (deptID == 0)
				{
					thisLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
				}
				else if (deptID == int.MaxValue)
				{
					thisLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
				}
				else
				{
					thisLine.DeptName = GetDepartmentNameByID(thisLine.DeptID, CompOther.Instance.AcctInRpt);
				}
			}
			if (isRevenue)
			{
				thisLine.Revenue = total;
			}
			else
			{
				thisLine.Expense = total;
			}
			thisLine.IsRevenue = isRevenue;
			return thisLine;
		}

		#endregion

		private DoubleColumn ConvertToRevenueColumn(SimplyReportColumn col, string propertyName)
		{
			// Uses RevenueColumn, so only revenue and balance-forward rows fill this column. The
			// width comes from CalcColWidthInPts.
			DoubleColumn dblCol = new RevenueColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));
			AddAdditionalDoubleInfo(col, dblCol, null);
			return dblCol;
		}

		private DoubleColumn ConvertToExpenseColumn(SimplyReportColumn col, string propertyName)
		{
			// Uses ExpenseColumn, so only non-revenue and balance-forward rows fill this column.
			DoubleColumn dblCol = new ExpenseColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));
			AddAdditionalDoubleInfo(col, dblCol, null);
			return dblCol;
		}
	}
}

/*
 * Produces the rows of the detailed project actual-versus-budget report and sets how they are
 * grouped, totalled, sorted and drilled into. CreateReportLines loads four lists for all requested
 * projects up front: project budget totals, account budget amounts, and revenue and expense
 * actuals. It then walks them with cursors that carry over from one project to the next. For each
 * project it adds two header-only rows, then account lines that merge actuals with account
 * budgets, then an unassigned line for any project-level budget not spread over accounts. The
 * merge only works if every list is ordered by project in the same order as projectIds, then by
 * account and department. The ReportHistoryUtil property is set inside CreateReportLines before
 * any line description is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
	public class ProjectActualBudgetDetailReportBuilder : ProjectActualBudgetReportBuilder
	{
		/// <summary>
		/// Holds the history helper for the report's fiscal year. It is assigned in
		/// CreateReportLines and read by SetLineDescription, so no amounts line can be built before
		/// that assignment.
		/// </summary>
		private ReportHistoryUtil m_reportHistoryUtil;

		private ReportHistoryUtil ReportHistoryUtil
		{
			get { return m_reportHistoryUtil; }
			set { m_reportHistoryUtil = value; }
		}
		#region Overrides

		protected override ReportDataViewer CreateReportDataViewerInstance( RawData data, TabularDescriptor descriptor )
		{
			ReportDataViewer rdv = new ProjectActualBudgetDetailReportViewer( data, descriptor );
			return rdv;
		}

		/// <summary>
		/// Adds a grouping on IsRevenue, sorted descending so true comes before false and the
		/// revenue section comes first. Each section shows GroupDescription as its heading and ends
		/// with a total row labelled from TotalDescription.
		/// </summary>
		protected override void AddGroupsAndSummaries( TabularDescriptor descriptor )
		{
			base.AddGroupsAndSummaries( descriptor );
			TextualStyle section1Style = OptionsModel.CreateTextualStyle( RowType.LabelRow );
			TabularReportGrouping rg = new TabularReportGrouping( "IsRevenue" );
			rg.Direction = DataSort.SORT_DIRECTION.DESCENDING;
			rg.DisplayProperty = "GroupDescription";
			rg.Style = section1Style;
			descriptor.Groupings.Add( rg );

			string label = SimplyLanguage.Instance.GetString( "NET_rpt_options", "RPTOPTN_TOTALLABEL" );
			List<ColSummary> totCols = GetSumSummaryColumns( descriptor );
			ReportSummary totalSummary = new ReportSummaryProperty( label, totCols, "TotalDescription" );
			totalSummary.SingleLineBefore = true;
			totalSummary.SummaryTextStyle = section1Style;
			rg.AddSummary( totalSummary );
		}

		/// <summary>
		/// The column with ID 0 is only built when the company option AcctInRpt is set. Otherwise
		/// this returns null; every other ID is passed to the base builder.
		/// </summary>
		protected override TableColumn CreateColumnForID( SimplyReportColumn col )
		{
			TableColumn tc = null;

			int id = col.ID;

			if ( id == 0 )
			{
				if ( CompOther.Instance.AcctInRpt )
					tc = base.CreateColumnForID( col );
			}
			else
				tc = base.CreateColumnForID( col );

			return tc;
		}

		protected override IList CreateReportLines( IList projectIds, int fiscalYear, bool isCurrentYear, int fromPeriod, int toPeriod, DateTime? fromDate, DateTime? toDate,
			int revStartAcctNum, int revEndAcctNum, int expStartAcctNum, int expEndAcctNum )
		{
			List<ProjectActualBudgetDetailRptLine> rawData = new List<ProjectActualBudgetDetailRptLine>();

			// Load all the project amounts.
			ProjectBudgetAmountsList prjAmts = new ProjectBudgetAmountsList();
			ProjectAccountBudgetAmountsList prjAcctBgtAmts = new ProjectAccountBudgetAmountsList();
			ProjectAccountActualAmountsList prjRevAcctActAmounts = new ProjectAccountActualAmountsList();
			ProjectAccountActualAmountsList prjExpAcctActAmounts = new ProjectAccountActualAmountsList();
			prjAmts.Load( projectIds, fromPeriod, toPeriod, fiscalYear );
			prjAcctBgtAmts.Load( projectIds, fromPeriod, toPeriod, fiscalYear );
			prjRevAcctActAmounts.Load( projectIds, fromDate, toDate, revStartAcctNum, revEndAcctNum, fiscalYear );
			prjExpAcctActAmounts.Load( projectIds, fromDate, toDate, expStartAcctNum, expEndAcctNum, fiscalYear );

			// These cursors are not reset per project. Each list holds rows for every project, so
			// the next project's pass resumes where the previous one stopped. bgtAcctIndex is
			// shared by the revenue and expense passes because both read one account budget list.
			int revIndex = 0;
			int bgtAcctIndex = 0;
			int revActIndex = 0;
			int expActIndex = 0;
			// Four progress steps per project, matching the four CalculateAndUpdateProgress calls
			// made in each loop pass.
			base.RecCount = projectIds.Count * 4;

			string unassignedAcctString = SimplyLanguage.Instance.GetString( "Projrep", "PRJUNASSIGNEDAMT" );
			ReportHistoryUtil = ReportHistoryUtil.CreateInstance( ProjectActualBudgetReportOptions.PeriodRange.FiscalYear );

			foreach ( int projectID in projectIds )
			{
				string projName = ProjectListRecMgr.Instance.GetRecById( projectID ).DisplayString;

				// Append a header-only line
				ProjectActualBudgetDetailRptLine headerOnlyAcctLine = new ProjectActualBudgetDetailRptLine();
				headerOnlyAcctLine.ProjectID = projectID;
				headerOnlyAcctLine.ProjectName = projName;
				headerOnlyAcctLine.Description = "";
				headerOnlyAcctLine.IsRevenue = true;	//revenue is the default selection in the report builder, so both GroupHeaders will show in default presentation.
				headerOnlyAcctLine.IsGroupHeaderOnly = true;
				rawData.Add( headerOnlyAcctLine );

				// Expenses always come after revenues in the report.
				ProjectActualBudgetDetailRptLine headerOnlyAcctLineExp = new ProjectActualBudgetDetailRptLine();
				headerOnlyAcctLineExp.ProjectID = projectID;
				headerOnlyAcctLineExp.ProjectName = projName;
				headerOnlyAcctLineExp.Description = "";
				headerOnlyAcctLineExp.IsRevenue = false;
				headerOnlyAcctLineExp.IsGroupHeaderOnly = true;
				rawData.Add( headerOnlyAcctLineExp );

				ProjectBudgetAmounts budgetAmounts = GetProjectAmountsFromList( prjAmts, projectID, ref revIndex ) as ProjectBudgetAmounts;
				CalculateAndUpdateProgress();

				// A project with no budget total row starts both remainders at zero, so an
				// unassigned line then only appears if account budgets were subtracted.
				double revAmt = 0;
				double expAmt = 0;
				if ( budgetAmounts != null )
				{
					revAmt = budgetAmounts.BudgetedRevenue;
					expAmt = budgetAmounts.BudgetedExpense;
				}

				// The account budget list is read once with a single cursor, so whichever account
				// range has the lower starting number must be merged first. For example, revenue
				// 4000–4999 and expense 5000–5999 gives revenue first.
				if ( revStartAcctNum < expStartAcctNum )
				{
					// Subtracts the account budgets placed on lines from the project's budgeted
					// total; what is left is the unassigned amount. Example: budgeted revenue 1000
					// with account budgets 600 and 300 leaves 100.
					revAmt -= AddAmountsLinesToReport( projectID, prjRevAcctActAmounts, ref revActIndex, prjAcctBgtAmts, ref bgtAcctIndex, rawData, true );
					CalculateAndUpdateProgress();
					expAmt -= AddAmountsLinesToReport( projectID, prjExpAcctActAmounts, ref expActIndex, prjAcctBgtAmts, ref bgtAcctIndex, rawData, false );
					CalculateAndUpdateProgress();
				}
				else
				{
					expAmt -= AddAmountsLinesToReport( projectID, prjExpAcctActAmounts, ref expActIndex, prjAcctBgtAmts, ref bgtAcctIndex, rawData, false );
					CalculateAndUpdateProgress();
					revAmt -= AddAmountsLinesToReport( projectID, prjRevAcctActAmounts, ref revActIndex, prjAcctBgtAmts, ref bgtAcctIndex, rawData, true );
					CalculateAndUpdateProgress();
				}

				// Only an exact zero remainder skips the line. A negative remainder, where account
				// budgets exceed the project total, still produces an unassigned line.
				if ( 0.0d != revAmt )
				{
					ProjectActualBudgetDetailRptLine unassignedLine = new ProjectActualBudgetDetailRptLine();
					unassignedLine.ProjectID = projectID;
					unassignedLine.ProjectName = projName;
					unassignedLine.Description = unassignedAcctString;
					unassignedLine.IsRevenue = true;
					unassignedLine.ActualAmount = 0.0d;
					unassignedLine.BudgetedAmount = revAmt;
					rawData.Add( unassignedLine );
				}

				if ( 0.0d != expAmt )
				{
					ProjectActualBudgetDetailRptLine unassignedLine = new ProjectActualBudgetDetailRptLine();
					unassignedLine.ProjectID = projectID;
					unassignedLine.ProjectName = projName;
					unassignedLine.Description = unassignedAcctString;
					unassignedLine.IsRevenue = false;
					unassignedLine.ActualAmount = 0.0d;
					unassignedLine.BudgetedAmount = expAmt;
					rawData.Add( unassignedLine );
				}
			}

			return rawData;
		}

		/// <summary>
		/// Orders lines within each section by account number, then department. This also puts
		/// budget-only lines, which are appended after an actual line during the merge, into
		/// account order.
		/// </summary>
		protected override void AddDataSort( ListData listData )
		{
			listData.Sort.Add( new DataSort( new PropertySort( "AccountNumber" ) ) );
			listData.Sort.Add( new DataSort( new PropertySort( "DepartmentID" ) ) );
		}

		/// <summary>
		/// Drill-down opens the project only for a real cell in group 0; any other click returns
		/// null and does nothing.
		/// </summary>
		protected override DrillDownInfo GetDrillDownInfoForArgs( ReportItemEventArgs e )
		{
			if ( e.Group == 0 && e.Row != -1 && e.Data != null && e.Column != -1 )
				return new DrillDownToProject( ( e.Data as ProjectActualBudgetRptLine ).ProjectID );

			return null;
		}
		#endregion Overrides

		#region Handling Actuals vs Budget correlation.
		//Return -1 if the budgetAmount comes before rptLine
		//Return 0 if they match.
		//Return 1 if the budgetAmount comes after the rptLine
		private int CompareBudgetLineToRptLine( ProjectAccountBudgetAmounts budgetAmounts, ProjectActualBudgetDetailRptLine rptLine )
		{
			// Compares by project ID, then account, then department. Example: budget (1, 4100, 0)
			// against line (1, 4200, 0) returns -1, so the budget line sorts first.
			if ( budgetAmounts.PrjId > rptLine.ProjectID ) return 1;
			if ( budgetAmounts.PrjId < rptLine.ProjectID ) return -1;

			if ( budgetAmounts.AcctId > rptLine.AccountNumber ) return 1;
			if ( budgetAmounts.AcctId < rptLine.AccountNumber ) return -1;

			if ( budgetAmounts.DptId > rptLine.DepartmentID ) return 1;
			if ( budgetAmounts.DptId < rptLine.DepartmentID ) return -1;

			return 0;
		}

		private double AddAmountsLinesToReport( int projectId, ProjectAccountActualAmountsList actualList, ref int actIdx, ProjectAccountBudgetAmountsList budgetList,
										ref int budgetIdx, List<ProjectActualBudgetDetailRptLine> rawData, bool isRevenue )
		{
			string projName = ProjectListRecMgr.Instance.GetRecById( projectId ).DisplayString;
			double totalBudget = 0.0d;

			// step through the actual lines for this project ID.
			while ( actIdx < actualList.Count && actualList[actIdx].PrjId == projectId )
			{
				ProjectAccountActualAmounts prjActAmts = actualList[actIdx];

				// Create a line for the actual amounts, then walk through the budget lines looking for a correlation.

				ProjectActualBudgetDetailRptLine actualRptLine = CreateAmountsLine( prjActAmts, projName, isRevenue );
				rawData.Add( actualRptLine );

				// Starts below zero so the inner loop runs at least once while budget rows remain.
				// It ends on a match or on the first budget row that sorts later.
				int compareResult = -1;
				while ( budgetIdx < budgetList.Count && compareResult < 0 )
				{
					ProjectAccountBudgetAmounts prjBgtAmts = budgetList[budgetIdx];
					compareResult = CompareBudgetLineToRptLine( prjBgtAmts, actualRptLine );

					// If we find a correlated budget line,
					if ( compareResult == 0 )
					{
						actualRptLine.BudgetedAmount = prjBgtAmts.BgtAmt;
						totalBudget += prjBgtAmts.BgtAmt;
						budgetIdx++;
					}
					else if ( compareResult < 0 )
					{
						// There is a budget line without a corresponding actual line--add a line for it.
						ProjectActualBudgetDetailRptLine budgetRptLine = CreateAmountsLine( prjBgtAmts, projName, isRevenue );
						rawData.Add( budgetRptLine );
						totalBudget += prjBgtAmts.BgtAmt;

						budgetIdx++;
					}
				}

				actIdx++;
			}

			// Collect any remaining amounts of this list type for the project in the budget list.
			int currentListType = isRevenue ? 0 : 1;
			while ( budgetIdx < budgetList.Count && budgetList[ budgetIdx ].PrjId == projectId && budgetList[ budgetIdx ].AmtType == currentListType )
			{
				ProjectAccountBudgetAmounts prjBudgetAmts = budgetList[budgetIdx];

				// We don't need to compare to the rptLine, just know the amount to add to the report and continue along.
				ProjectActualBudgetDetailRptLine budgetRptLine = CreateAmountsLine( prjBudgetAmts, projName, isRevenue );
				rawData.Add( budgetRptLine );

				totalBudget += prjBudgetAmts.BgtAmt;

				budgetIdx++;
			}

			return totalBudget;
		}

		/// <summary>
		/// Builds a line from an actual row. BudgetedAmount is left at its default unless the merge
		/// later finds a matching budget row.
		/// </summary>
		private ProjectActualBudgetDetailRptLine CreateAmountsLine( ProjectAccountActualAmounts actualAmounts, string projectName, bool isRevenue )
		{
			ProjectActualBudgetDetailRptLine rptLine = new ProjectActualBudgetDetailRptLine();
			rptLine.ProjectID = actualAmounts.PrjId;
			rptLine.ProjectName = projectName;
			rptLine.IsRevenue = isRevenue;
			rptLine.AccountNumber = actualAmounts.AcctId;
			rptLine.DepartmentID = actualAmounts.AcctDptId;
			rptLine.ActualAmount = actualAmounts.ActualAmount;

			SetLineDescription( rptLine );

			return rptLine;
		}

		/// <summary>
		/// Builds a budget-only line with an actual amount of zero.
		/// </summary>
		private ProjectActualBudgetDetailRptLine CreateAmountsLine( ProjectAccountBudgetAmounts budgetAmounts, string projectName, bool isRevenue )
		{
			ProjectActualBudgetDetailRptLine rptLine = new ProjectActualBudgetDetailRptLine();
			rptLine.ProjectID = budgetAmounts.PrjId;
			rptLine.ProjectName = projectName;
			rptLine.IsRevenue = isRevenue;
			rptLine.AccountNumber = budgetAmounts.AcctId;
			rptLine.DepartmentID = budgetAmounts.DptId;
			rptLine.ActualAmount = 0.0d;
			rptLine.BudgetedAmount = budgetAmounts.BgtAmt;

			SetLineDescription( rptLine );

			return rptLine;
		}

		/// <summary>
		/// A department ID of 0 means the line carries a plain account number; otherwise the number
		/// string combines account and department. The description is looked up through the history
		/// helper set in CreateReportLines.
		/// </summary>
		private void SetLineDescription( ProjectActualBudgetDetailRptLine line )
		{
			IAcctNum acctNum = null;
			if ( line.DepartmentID == 0 )
				acctNum = new AcctNum( line.AccountNumber );
			else
				acctNum = new AcctNumDeptID( line.AccountNumber, line.DepartmentID );

			line.AccountNumberString = acctNum.GetNumberString();
			line.Description = ReportHistoryUtil.GetDescStringByAcctNum( acctNum );
		}

		/// <summary>
		/// Actual and budgeted amounts are summed. Percent and difference totals are recalculated
		/// rather than summed, and are only added when the builder has those columns.
		/// </summary>
		private List<ColSummary> GetSumSummaryColumns( TabularDescriptor descriptor )
		{
			List<ColSummary> colSummaries = new List<ColSummary>();

			colSummaries.Add(   new SumSummary( ActualAmountColumn.ID, ActualAmountColumn ) );
			colSummaries.Add(   new SumSummary( BudgetedAmountColumn.ID, BudgetedAmountColumn ) );

			if ( PercentDiffColumn != null )
				colSummaries.Add( new CalculatedSummary( PercentDiffColumn.ID, PercentDiffColumn ) );

			if ( DifferenceColumn != null )
				colSummaries.Add( new CalculatedSummary( DifferenceColumn.ID, DifferenceColumn ) );

			return colSummaries;
		}
		#endregion Handling actuals vs budget correlation.
	}
}

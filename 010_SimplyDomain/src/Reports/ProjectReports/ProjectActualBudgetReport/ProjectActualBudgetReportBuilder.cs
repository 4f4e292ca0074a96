using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Framework.Domain.Reports.CustomSummaries;
using Simply.Domain.Data;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
  /// <summary>
  /// Report builder for the Project Actual/Budget report.
  /// </summary>
  public class ProjectActualBudgetReportBuilder : ReportBuilderDrillToReport
  {
    //-----------------------------------------------------------------------
    #region Members
    //******************************** ReportColumn ********************************
    private DoubleColumn m_actualAmountColumn;
    private DoubleColumn m_budgetedAmountColumn;
    private CalculatedColumn m_percentDiffColumn;
    private CalculatedColumn m_differenceColumn;

    //-----------------------------------------------------------------------

    protected DoubleColumn ActualAmountColumn
    {
      get { return m_actualAmountColumn; }
      set { m_actualAmountColumn = value; }
    }
    protected DoubleColumn BudgetedAmountColumn
    {
      get { return m_budgetedAmountColumn; }
      set { m_budgetedAmountColumn = value; }
    }
    protected CalculatedColumn PercentDiffColumn
    {
      get { return m_percentDiffColumn; }
      set { m_percentDiffColumn = value; }
    }
    protected CalculatedColumn DifferenceColumn
    {
      get { return m_differenceColumn; }
      set { m_differenceColumn = value; }
    }

    //-----------------------------------------------------------------------

    protected override int DetailIndent
    {
      get { return 2; }
    }

    /// <summary>
    /// Cast the OptionsModel to a ProjectActualBudgetReportOptions.
    /// </summary>
    /// <value></value>
    protected ProjectActualBudgetReportOptions ProjectActualBudgetReportOptions
    {
      get { return OptionsModel as ProjectActualBudgetReportOptions; }
    }

    /// <summary>
    /// Cast the first column in the OptionsModel to a ProjectActualBudgetReportColumns.
    /// </summary>
    /// <value></value>
    protected ProjectActualBudgetReportColumns ProjectActualBudgetReportColumns
    {
      get { return OptionsModel.ReportColumnsColl[0] as ProjectActualBudgetReportColumns; }
    }
    #endregion //Members

    //-----------------------------------------------------------------------
    #region Methods
    //******************************** CreateDescriptor ****************************
    /// <remarks>
    /// Builds a new DataViewerDescriptor.  Calls CreateColumns to create all
    /// the columns.  Adds groupings and summaries and clears this instance's
    /// styles cache.  Called each time RenderReport() is called.
    /// </remarks>
    protected override DataViewerDescriptor CreateDescriptor()
    {
      // assure that we properly reference our custom values
      ActualAmountColumn = null;
      // The percent and difference references are only set when those columns are shown, so
      // clearing them here keeps a hidden column from a previous render from getting a summary.
      BudgetedAmountColumn = null;
      PercentDiffColumn = null;
      DifferenceColumn = null;

      // create the descirptor as normal by calling our base
      TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

      // create the groups and summaries (including groups)
      AddGroupsAndSummaries(descriptor);

      return descriptor;
    }

    /// <summary>
    /// Adds the groupings and summaries to the specified descriptor.
    /// </summary>
    /// <param name="descriptor">The descriptor for which to group and summarize.</param>
    /// <remarks>
    /// Report contains no actual groups, fake ones are added to allow indenting
    /// and summaries are grand totals.
    /// </remarks>
    protected virtual void AddGroupsAndSummaries(TabularDescriptor descriptor)
    {
      //create a textual style for the report lines
      TextualStyle reportLineText = OptionsModel.CreateTextualStyle(RowType.DetailRow);

      // The single grouping exists only to indent the detail lines and to carry the per-project
      // net income summary.
      descriptor.Groupings = new List<DataGrouping>(1);

      //create our 'fake' grouping real quick - uhg
      TabularReportGrouping group = new TabularReportGrouping("ProjectName");
      group.DisplayProperty = "ProjectName";
      group.Style = reportLineText;
      descriptor.Groupings.Add(group);

      //create our summaries
      List<ColSummary> summaries = GetSummaryColumns(descriptor);
      ReportSummary summary = new ReportSummary(summaries);
      summary.DoubleLineAfter = true;
      summary.SingleLineBefore = true;
      summary.SummaryText = SimplyLanguage.Instance.GetString("Projrep", "PRJRNETINCOME");
      summary.SummaryTextStyle = reportLineText;
      group.AddSummary(summary);

      //include a grand total?
      if (ProjectActualBudgetReportOptions.IncludeGrandTotal)
      {
        ReportSummary grandTotal = new ReportSummary(summaries);
        grandTotal.DoubleLineAfter = true;

        string key = "";
        // The two text keys differ only in wording; the project name is passed to String.Format in
        // both cases.
        if (ProjectActualBudgetReportOptions.IsDefaultProjectName)
        {
          key = SimplyLanguage.Instance.GetString("Projrep", "PRJRTOTALPROJ");
        }
        else
        {
          key = SimplyLanguage.Instance.GetString("Projrep", "PRJRTOTALPROJNOS");
        }

        grandTotal.SummaryText = String.Format(key, ProjectActualBudgetReportOptions.ProjectName);
        grandTotal.SummaryTextStyle = reportLineText;
        grandTotal.BlankRowBefore = true;
        // The grand total sits on the descriptor rather than the group, so it appears once after
        // all projects.
        descriptor.ReportSummmaries.Add(grandTotal);
      }
    }

    /// <remarks>
    /// We need to override CreateColumns to be able to set our custom
    /// column references before our columns are created.  This properly
    /// allows our summaries to be setup to summarize our calculated columns.
    /// </remarks>
    protected override List<TableColumn> CreateColumns()
    {
      // call our base's CreateColumnForId to properly populate our column references
      ReportColumns cols = OptionsModel.ReportColumnsColl[0] as ReportColumns;
      SimplyReportColumn currCol = cols.GetColumnByID(ProjectActualBudgetReportColumns.RPTCOL_ACTUAL) as SimplyReportColumn;
      // The actual and budget columns are built first because the percent and difference columns
      // are calculated from them in CreateColumnForID.
      ActualAmountColumn = base.CreateColumnForID(currCol) as DoubleColumn;

      currCol = cols.GetColumnByID(ProjectActualBudgetReportColumns.RPTCOL_BUDGET) as SimplyReportColumn;
      BudgetedAmountColumn = base.CreateColumnForID(currCol) as DoubleColumn;

      // now call our base's CreateColumns to create all the columns for our descriptor
      return base.CreateColumns();
    }

    /// <remarks>
    /// We need to create custom columns for the Actual and Budgeted Amount columns
    /// since those columns need to be summarized in our report summaries.
    /// </remarks>
    protected override TableColumn CreateColumnForID(SimplyReportColumn col)
    {
      TableColumn retVal = null;
      switch (col.ID)
      {
        case ProjectActualBudgetReportColumns.RPTCOL_ACTUAL:
          // Returns the column already built in CreateColumns, so the summaries and calculated
          // columns refer to the same instance the descriptor shows.
          retVal = ActualAmountColumn;
          break;

        case ProjectActualBudgetReportColumns.RPTCOL_BUDGET:
          retVal = BudgetedAmountColumn;
          break;

        case ProjectActualBudgetReportColumns.RPTCOL_PERCENT:
          // Building the calculated column also records it, and GetSummaryColumns adds a summary
          // only for those recorded this render.
          retVal = ConvertToCalculatedColumn(col, true);
          PercentDiffColumn = retVal as CalculatedColumn;
          break;

        case ProjectActualBudgetReportColumns.RPTCOL_DIFFERENCE:
          retVal = ConvertToCalculatedColumn(col, false);
          DifferenceColumn = retVal as CalculatedColumn;
          break;

        default:
          retVal = base.CreateColumnForID(col);
          break;
      }

      return retVal;
    }

    /// <summary>
    /// Creates the report lines using specified parameters.
    /// </summary>
    /// <param name="projectIds">Ids for the projects to create report lines for.</param>
    /// <param name="fiscalYear">The fiscal year.</param>
    /// <param name="isCurrentYear">if set to <c>true</c> [is current year].</param>
    /// <param name="fromPeriod">From period.</param>
    /// <param name="toPeriod">To period.</param>
    /// <param name="fromDate">From date.</param>
    /// <param name="toDate">To date.</param>
    /// <param name="revStartAcctNum">Rev start acct num.</param>
    /// <param name="revEndAcctNum">Rev end acct num.</param>
    /// <param name="expStartAcctNum">Exp start acct num.</param>
    /// <param name="expEndAcctNum">Exp end acct num.</param>
    /// <returns></returns>
    protected virtual IList CreateReportLines(IList projectIds, int fiscalYear, bool isCurrentYear,
        int fromPeriod, int toPeriod, DateTime? fromDate, DateTime? toDate, int revStartAcctNum,
        int revEndAcctNum, int expStartAcctNum, int expEndAcctNum)
    {
      List<ProjectActualBudgetRptLine> reportLines = new List<ProjectActualBudgetRptLine>();

      ProjectBudgetAmountsList budgetAmountsList = new ProjectBudgetAmountsList();
      ProjectActualAmountsList actualRevAmountsList = new ProjectActualAmountsList();
      ProjectActualAmountsList actualExpAmountsList = new ProjectActualAmountsList();
      budgetAmountsList.Load(projectIds, fromPeriod, toPeriod, fiscalYear);
      actualRevAmountsList.Load(projectIds, fromDate, toDate, revStartAcctNum, revEndAcctNum, fiscalYear);
      actualExpAmountsList.Load(projectIds, fromDate, toDate, expStartAcctNum, expEndAcctNum, fiscalYear);

      //Cached index positions
      int budgetIndex = 0;
      int actualRevIndex = 0;
      int actualExpIndex = 0;

      // Three progress steps per project, matching the three CalculateAndUpdateProgress calls
      // inside the loop.
      RecCount = projectIds.Count * 3;

      string totalText = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL") +
        " " + SimplyLanguage.Instance.GetString("Projrep", "PRJRREVSTR");
      string totalText2 = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL") +
        " " + SimplyLanguage.Instance.GetString("Projrep", "PRJREXPSTR");

      foreach (int projectId in projectIds)
      {
        //To speed up we use the actual lists, we don't do a query for each ID, we just grab the ones that exist,
        //will return null if an item doesn't exist.
        ProjectBudgetAmounts budgetAmounts = GetProjectAmountsFromList(budgetAmountsList, projectId, ref budgetIndex) as ProjectBudgetAmounts;
        CalculateAndUpdateProgress();
        ProjectActualAmounts actualRevAmounts = GetProjectAmountsFromList(actualRevAmountsList, projectId, ref actualRevIndex) as ProjectActualAmounts;
        CalculateAndUpdateProgress();
        ProjectActualAmounts actualExpAmounts = GetProjectAmountsFromList(actualExpAmountsList, projectId, ref actualExpIndex) as ProjectActualAmounts;
        CalculateAndUpdateProgress();

        ProjectActualBudgetRptLine rptLine = new ProjectActualBudgetRptLine();
        rptLine.ProjectID = projectId;
        rptLine.ProjectName = ProjectListRecMgr.Instance.GetRecById(projectId).DisplayString;
        rptLine.Description = totalText;
        rptLine.IsRevenue = true;
        if (budgetAmounts != null)
        {
          rptLine.BudgetedAmount = budgetAmounts.BudgetedRevenue;
        }
        if (actualRevAmounts != null)
        {
          rptLine.ActualAmount = actualRevAmounts.ActualAmount;
        }
        reportLines.Add(rptLine);

        // Each project yields exactly two lines, revenue then expense, which the summaries combine
        // into net income.
        ProjectActualBudgetRptLine rptLine2 = new ProjectActualBudgetRptLine();
        rptLine2.ProjectID = projectId;
        rptLine2.ProjectName = ProjectListRecMgr.Instance.GetRecById(projectId).DisplayString;
        rptLine2.Description = totalText2;
        rptLine2.IsRevenue = false;
        if (budgetAmounts != null)
        {
           rptLine2.BudgetedAmount = budgetAmounts.BudgetedExpense;
        }
        if (actualExpAmounts != null)
        {
          rptLine2.ActualAmount = actualExpAmounts.ActualAmount;
        }

        reportLines.Add(rptLine2);
      }

      return reportLines;
    }

    /// <summary>
    /// Adds the sort to the data before data is set to the descriptor.
    /// </summary>
    /// <param name="listData">The data to apply the sort to.</param>
    /// <remarks>
    /// We need to sort the data first by IsRevenue(so revenue rows appear first)
    /// then by project name
    /// </remarks>
    protected virtual void AddDataSort(ListData listData)
    {
      // Only IsRevenue is sorted here, descending, so true sorts before false; project order comes
      // from the sorted id list and the ProjectName grouping.
      listData.Sort.Add(new DataSort(new PropertySort("IsRevenue"), DataSort.SORT_DIRECTION.DESCENDING));
    }

    protected override RawData CreateRawData()
    {
      IList reportLines = null;

      //don't even really know if it has been budgeted, since if the budget period is not correct,
      //the report should be blank - and it should be impossible to look up.
      if (CompOther.Instance.BudgetPrj && CompOther.Instance.ProjectBudgetPeriod != BudgetMonthStart.Never)
      {
        IList projectIds = ProjectActualBudgetReportOptions.ProjectCategory.SelectedItemIdList;
        int fiscalYear = ProjectActualBudgetReportOptions.PeriodRange.FiscalYear;
        int fromPeriod = ProjectActualBudgetReportOptions.PeriodRange.StartPeriod;
        int toPeriod = ProjectActualBudgetReportOptions.PeriodRange.EndPeriod;
        bool isCurrentYear = ProjectActualBudgetReportOptions.PeriodRange.IsCurrentYear;

        ReportHistoryUtil historyUtil = ReportHistoryUtil.CreateInstance(fiscalYear);

        DateTime? fiscalStartDate = historyUtil.FiscalStartDate;
        DateTime? fromDate = BudgetDateUtil.BudgetPeriodToDate((short)fromPeriod, fiscalStartDate,
            CompOther.Instance.ProjectBudgetPeriod);
        // The end date is the start of the period after toPeriod less one day, so the range covers
        // the whole last period; for example a toPeriod that starts the next period on the 1st
        // ends the range on the last day of toPeriod.
        DateTime? toDate = BudgetDateUtil.BudgetPeriodToDate((short)(toPeriod + 1), fiscalStartDate,
          CompOther.Instance.ProjectBudgetPeriod);
        toDate = SimplyBaseDate.DecreaseDays(toDate, 1);

        int revStartAcctNum = AccountRanges.Instance.RevenueAccountRange.StartAcctNum.AcctNumAsID;
        int revEndAcctNum = AccountRanges.Instance.RevenueAccountRange.EndAcctNum.AcctNumAsID;
        int expStartAcctNum = AccountRanges.Instance.ExpenseAccountRange.StartAcctNum.AcctNumAsID;
        int expEndAcctNum = AccountRanges.Instance.ExpenseAccountRange.EndAcctNum.AcctNumAsID;

        //no projects selected, cannot run report, just initialize data.
        if (projectIds.Count == 0)
        {
          // An empty list still gives ListData something to hold, so the report renders with no
          // rows instead of failing.
          reportLines = new List<object>();
        }
        else
        {
          List<int> projectIdList = new List<int>(projectIds.Count);
          foreach (int projId in projectIds) { projectIdList.Add(projId); }
          // Sorting is required because CreateReportLines walks the amount lists with forward-only
          // indexes that depend on ascending project ids.
          projectIdList.Sort();

          reportLines = CreateReportLines(projectIdList, fiscalYear, isCurrentYear, fromPeriod, toPeriod,
              fromDate, toDate, revStartAcctNum, revEndAcctNum, expStartAcctNum, expEndAcctNum);
        }
      }
      else
      {
        reportLines = new List<object>();
      }

      ListData returnData = new ListData(reportLines);
      AddDataSort(returnData);
      return returnData;
    }

    /// <summary>
    /// Gets a IProjectAmounts item from the given list at the given position.
    /// </summary>
    /// <param name="list">The list to get an item from.</param>
    /// <param name="index">The position to get the item from.</param>
    /// <returns>An IProjectAmounts at the given index.</returns>
    protected IProjectAmounts GetProjectAmountsFromList(IBasicList list, int projectId, ref int index)
    {
      IProjectAmounts data = null;

      //Scan through the list, using the data, we assume that the list is setup in a ascending; do it quickly
      while (index < list.Count && (list[index] as IProjectAmounts).PrjId <= projectId)
      {
        //remember this one if it is projectId.
        if ((list[index] as IProjectAmounts).PrjId == projectId)
        {
          data = list[index] as IProjectAmounts;
        }
        // Entries with the same PrjId are all consumed and the last one wins; the index stops at
        // the first larger PrjId so the next project starts scanning there.
        index++;
      }

      return data;
    }

    /// <summary>
    /// See <see cref="ReportBuilderDrillToReport.GetDrillDownInfoForArgs"/> for a description of
    /// the parameters and return value.
    /// </summary>
    /// <param name="e"></param>
    /// <returns></returns>
    /// <remarks>
    /// The Report is drillable by clocking on the data (variance) rows.
    ///
    /// Drill Down from regular line items:
    ///   Go to Project Business Unit Actual Detail Report
    /// </remarks>
    protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
    {
      //---- Summary rows ----
      if (e.Group == 0 && e.Row != -1 && e.Data != null && e.Column != -1)
      {
        ProjectActualBudgetRptLine rptLine = e.Data as ProjectActualBudgetRptLine;
        DrillDownToProjectActualBudgetDetailReport detailReport = new DrillDownToProjectActualBudgetDetailReport();
        detailReport.ProjectId = rptLine.ProjectID;
        return detailReport;
      }

      //default
      return null;
    }

    private List<ColSummary> GetSummaryColumns(TabularDescriptor descriptor)
    {
      List<ColSummary> summaries = new List<ColSummary>();
      //summaries for the actual and budget columns
      summaries.Add(new RevExpSummary(ActualAmountColumn.ID, ActualAmountColumn));
      summaries.Add(new RevExpSummary(BudgetedAmountColumn.ID, BudgetedAmountColumn));
      //optional summaries based on percent and difference columns
      if (PercentDiffColumn != null)
      {
        summaries.Add(new CalculatedSummary(PercentDiffColumn.ID, PercentDiffColumn));
      }
      if (DifferenceColumn != null)
      {
        summaries.Add(new CalculatedSummary(DifferenceColumn.ID, DifferenceColumn));
      }

      return summaries;
    }

    /// <summary>
    /// Converts the column to a calculated column.
    /// </summary>
    /// <param name="col">The column to convert to a calculated column.</param>
    /// <param name="percentColumn">Is the column a percent column or a difference column.</param>
    /// <returns>
    /// Returns a CalculatedColumn containing the information in the passed in column.
    /// </returns>
    private CalculatedColumn ConvertToCalculatedColumn(SimplyReportColumn col,
      bool percentColumn)
    {
      CalculatedByTwoValuesColumn calcCol = null;
      if (percentColumn)
      {
        calcCol = new PercentDiffColumn(col.ID, col.Header, CalcColWidthInPts(col),
            ActualAmountColumn, BudgetedAmountColumn);
      }
      else
      {
        calcCol = new DifferenceColumn(col.ID, col.Header, CalcColWidthInPts(col),
          ActualAmountColumn, BudgetedAmountColumn);
      }
      // Both calculated columns use the home currency decimal format while keeping their own zero
      // string.
      calcCol.DecFormat = CreateHomeCurrencyDecFormat(calcCol.DecFormat, calcCol.DecFormat.ZeroString);
      AddAdditionalHeaderInfo(col, calcCol);
      return calcCol;
    }
    #endregion //Methods
  }
}

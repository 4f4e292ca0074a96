/*
 * Builds the summary project budget-by-period report: one revenue row and one expense row per
 * selected project, with a column for each fiscal period in the chosen range plus a total.
 * CreateRawData gathers the options, sorts the project IDs and calls CreateReportLines. That
 * method zero-fills each row's amounts, then copies in budget records by walking the loaded list
 * with a cursor shared across projects. Column creation shares state: CreateDescriptor clears
 * TotalColumn, the total column sets it, and each period column is then added to it. The virtual
 * members let the detail builder swap row types, labels, sorting and drill-down.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
  /// <summary>
  /// Builder for the <see cref="ProjectBudgetByPeriodReportInfo"/> report.
  /// </summary>
  /// <remarks>The report columns are the fiscal periods from the start period to the end period,
  /// and their total.  The rows are the revenue and expense budget amounts listed by Project name.
  /// </remarks>
  public class ProjectBudgetByPeriodReportBuilder : ReportBuilderWithDynamicColumns
  {
    /// <summary>
    /// Set while columns are built so that each period column can be registered as one of the
    /// values the total column combines.
    /// </summary>
    private CalculatedByMultiValuesColumn m_totalColumn;
    protected CalculatedByMultiValuesColumn TotalColumn
    {
      get { return m_totalColumn; }
      set { m_totalColumn = value; }
    }
    protected override int DetailIndent
    {
      get { return 2; } //when printing horizontal and vertically, indent details on the horzontal page.
    }

    protected override bool DetailIndentOnHorizontalPage
    {
      get { return true; } //when printing horizontal and vertically, indent details on the horzontal page.
    }
    protected ProjectBudgetByPeriodReportOptions ProjectBudgetByPeriodReportOptions
    {
      get { return OptionsModel as ProjectBudgetByPeriodReportOptions; }
    }
    protected ProjectBudgetByPeriodReportColumns ProjectBudgetByPeriodReportColumns
    {
      get { return OptionsModel.ReportColumnsColl[0] as ProjectBudgetByPeriodReportColumns; }
    }
    protected override DataViewerDescriptor CreateDescriptor()
    {
      // Cleared before the base builds columns, so period columns from this build are not added to
      // a total column left over from an earlier build.
      TotalColumn = null;
      TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
      AddGroupsAndSummaries(descriptor);
      return descriptor;
    }
    protected virtual void AddGroupsAndSummaries(TabularDescriptor descriptor)
    {
      TextualStyle projectStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);

      descriptor.Groupings = new List<DataGrouping>(1);

      TabularReportGrouping projGroup = new TabularReportGrouping("ProjectName");
      projGroup.DisplayProperty = "ProjectName";
      projGroup.Style = projectStyle;
      projGroup.RepeatHorizontal = true;
      descriptor.Groupings.Add(projGroup);
    }
    protected override TableColumn CreateHiddenDynamicColumnForID(SimplyReportColumn col)
    {
      TableColumn newColumn = null;
      // IDs from RPTCOL_DYNAMICBUDGET upward are the per-period columns, each reading one element
      // of the row's BudgetedAmounts. A period column made while TotalColumn is still null is left
      // out of the total, so the total column has to be created first.
      if (col.ID >= ProjectBudgetByPeriodReportColumns.RPTCOL_DYNAMICBUDGET)
      {
        newColumn = ConvertToDynamicDoubleColumn(col as SimplyDynamicReportColumn, "BudgetedAmounts");
        if (TotalColumn != null)
        {
          TotalColumn.Cols.Add((Sage.Simply.DataViewerFramework.Domain.DataSummary.ISummaryValue)(newColumn as DoubleColumn));
        }
      }
      else
      {
        newColumn = base.CreateHiddenDynamicColumnForID(col);
      }
      return newColumn;
    }
    protected override TableColumn CreateColumnForID(SimplyReportColumn col)
    {
      TableColumn newColumn = null;
      // The Budget column gets no table column and null is returned; it serves only as the parent
      // of the per-period columns added in AddDynamicColumns.
      if (col.ID != ProjectBudgetByPeriodReportColumns.RPTCOL_BUDGET)
      {
        if (col.ID == ProjectBudgetByPeriodReportColumns.RPTCOL_TOTAL)
        {
          newColumn = ConvertToTotalByMultiValuesColumn(col);
          TotalColumn = newColumn as CalculatedByMultiValuesColumn;
        }
        else
        {
          newColumn = base.CreateColumnForID(col);
        }
      }
      if (newColumn != null)
      {
        newColumn.Reorderable = false;
        newColumn.RepeatHorizontal = true;
      }
      return newColumn;
    }
    protected virtual string GetRevenueDescription()
    {
      return SimplyLanguage.Instance.GetString("Projrep", "PRJRREVSTR").ToUpper();
    }
    protected virtual string GetExpenseDescription()
    {
      return SimplyLanguage.Instance.GetString("Projrep", "PRJREXPSTR").ToUpper();
    }
    protected virtual ProjectBudgetByPeriodRptLine CreateReportLine(int projectId, string projectName)
    {
      ProjectBudgetByPeriodRptLine rptLine = new ProjectBudgetByPeriodRptLine();
      rptLine.ProjectID = projectId;
      rptLine.ProjectName = projectName;
      return rptLine;
    }
    protected virtual IList CreateListData()
    {
      return new List<ProjectBudgetByPeriodRptLine>();
    }
    protected virtual IList CreateReportLines(IList projectIds, int fiscalYear, bool isCurrentYear, int fromPeriod, int toPeriod, int progressCount)
    {
      // CreateListData and CreateReportLine are virtual, so the detail builder gets its own row
      // and list types out of this same loop.
      IList reportLines = CreateListData();

      ProjectBudgetDetailAmountsList budgetList = new ProjectBudgetDetailAmountsList();
      budgetList.Load(projectIds, fromPeriod, toPeriod, fiscalYear);

      // A cursor into budgetList kept across all projects. FillInBudgetAmountsForProject advances
      // it only over records for the current project, so records must come in the same project
      // order as projectIds.
      int budgetIdx = 0;
      RecCount = progressCount + projectIds.Count;

      string revDesc = GetRevenueDescription();
      string expDesc = GetExpenseDescription();

      // Each project gives two rows, revenue then expense; for example, two selected projects give
      // four rows.
      foreach (int projectId in projectIds)
      {
        string projectName = ProjectListRecMgr.Instance.GetRecById(projectId).DisplayString;
        ProjectBudgetByPeriodRptLine revLine = CreateReportLine(projectId, projectName);
        revLine.Description = revDesc;
        revLine.IsRevenue = true;
        ProjectBudgetByPeriodRptLine expLine = CreateReportLine(projectId, projectName);
        expLine.Description = expDesc;
        expLine.IsRevenue = false;

        InitializeBudgetAmounts(revLine, expLine, fromPeriod, toPeriod);
        FillInBudgetAmountsForProject(budgetList, projectId, ref budgetIdx, revLine, expLine, fromPeriod, toPeriod);

        reportLines.Add(revLine);
        reportLines.Add(expLine);

        CalculateAndUpdateProgress();
      }
      return reportLines;
    }
    protected virtual void AddDataSort(ListData listData)
    {
      // Descending order on the boolean lists revenue (true) before expense (false).
      listData.Sort.Add(new DataSort(new PropertySort("IsRevenue"), DataSort.SORT_DIRECTION.DESCENDING));
    }
    protected override RawData CreateRawData()
    {
      IList reportLines = null;
      IList projectIds = ProjectBudgetByPeriodReportOptions.ProjectCategory.SelectedItemIdList;
      int fiscalYear = ProjectBudgetByPeriodReportOptions.FiscalYear;
      int fromPeriod = ProjectBudgetByPeriodReportOptions.StartPeriod;
      int toPeriod = ProjectBudgetByPeriodReportOptions.EndPeriod;
      bool isCurrentYear = ProjectBudgetByPeriodReportOptions.IsCurrentYear;

      // An empty list is returned, and no budget data is loaded, when no project is selected or
      // CompOther.Instance.BudgetPrj is false.
      if ((projectIds.Count == 0) || (!CompOther.Instance.BudgetPrj))
      {
        reportLines = new List<object>();
      }
      else
      {
        // Copies the selected IDs and sorts them ascending. The budget cursor in CreateReportLines
        // pairs records with projects in this order.
        List<int> sortedProjectIds = new List<int>(projectIds.Count);
        foreach (int projectId in projectIds)
        {
          sortedProjectIds.Add(projectId);
        }
        sortedProjectIds.Sort();

        reportLines = CreateReportLines(sortedProjectIds, fiscalYear, isCurrentYear, fromPeriod, toPeriod, 0);
      }

      ListData listData = new ListData(reportLines);

      AddDataSort(listData);

      return listData;
    }
    protected void InitializeBudgetAmounts(ProjectBudgetByPeriodRptLine revenueLine, ProjectBudgetByPeriodRptLine expenseLine, int fromPeriod, int toPeriod)
    {
      // One zero slot per period from fromPeriod to toPeriod inclusive, so periods without a
      // budget record show 0; periods 1 to 12 give 12 slots. A toPeriod two or more below
      // fromPeriod gives a negative capacity, which List<double> rejects with
      // ArgumentOutOfRangeException.
      int numPeriods = toPeriod - fromPeriod + 1;
      revenueLine.BudgetedAmounts = new List<double>(numPeriods);
      expenseLine.BudgetedAmounts = new List<double>(numPeriods);
      for (int i = 0; i < numPeriods; i++)
      {
        revenueLine.BudgetedAmounts.Add(0.0);
        expenseLine.BudgetedAmounts.Add(0.0);
      }
    }
    protected void FillInBudgetAmountsForProject(ProjectBudgetDetailAmountsList budgetList, int projectId, ref int budgetIndex, ProjectBudgetByPeriodRptLine revenueLine, ProjectBudgetByPeriodRptLine expenseLine, int fromPeriod, int toPeriod)
    {
      // Stops at the end of the list or at the first record for another project, leaving
      // budgetIndex there for the next project. A record's period maps to slot Period -
      // fromPeriod, so with fromPeriod 4 a period 6 record fills slot 2.
      while (budgetIndex < budgetList.Count && budgetList[budgetIndex].PrjId == projectId)
      {
        ProjectBudgetDetailAmounts budget = budgetList[budgetIndex];
        revenueLine.BudgetedAmounts[budget.Period - fromPeriod] = budget.BgtRev;
        expenseLine.BudgetedAmounts[budget.Period - fromPeriod] = budget.BgtExp;
        budgetIndex++;
      }
    }
    protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
    {
      // Only rows in the first grouping level with a real row, column and data item drill down;
      // the target is the detail report for that row's project.
      if (e.Group == 0 && e.Row != -1 && e.Data != null && e.Column != -1)
      {
        DrillDownToProjectBudgetByPeriodDetailReport drillDown = new DrillDownToProjectBudgetByPeriodDetailReport();
        drillDown.ProjectId = (e.Data as ProjectBudgetByPeriodRptLine).ProjectID;
        return drillDown;
      }
      return null;
    }
    private CalculatedByMultiValuesColumn ConvertToTotalByMultiValuesColumn(SimplyReportColumn col)
    {
      // The total uses the home-currency decimal format while keeping the column's existing zero
      // display string.
      CalculatedByMultiValuesColumn newColumn = new TotalMultiValuesColumn(col.ID, col.Header, CalcColWidthInPts(col));
      newColumn.DecFormat = base.CreateHomeCurrencyDecFormat(newColumn.DecFormat, newColumn.DecFormat.ZeroString);
      AddAdditionalHeaderInfo(col, newColumn);
      return newColumn;
    }
  }
}

/*
 * Builds the detail form of the project budget-by-period report by reusing the summary builder and
 * adding one row per project, account and department. CreateReportLines first lets the base
 * produce each project's revenue and expense total rows. Those rows are detail row instances
 * because of the CreateReportLine and CreateListData overrides. It then appends account rows
 * filled from a per-account budget list. A grouping on IsRevenue is added after the base project
 * grouping, rows are sorted by account then department, and a drill-down from a row opens the
 * project itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
  /// <summary>
  /// Builder for the <see cref="ProjectBudgetByPeriodDetailReportInfo"/> report.
  /// </summary>
  /// <remarks>The report columns are the fiscal periods from the start period to the end period,
  /// and their total.  The rows are the budget amounts listed by Project name and by account and department.
  /// This adds grouping on Revenue/Expense and sorts by Account number and Dept./SubAccount.
  /// </remarks>
  public class ProjectBudgetByPeriodDetailReportBuilder : ProjectBudgetByPeriodReportBuilder
  {
    protected override void AddGroupsAndSummaries(TabularDescriptor descriptor)
    {
      // The base replaces Groupings with a new list holding the project grouping, so it must run
      // first or the revenue/expense grouping added below would be discarded.
      base.AddGroupsAndSummaries(descriptor);

      TextualStyle grouptyle1 = OptionsModel.CreateTextualStyle(RowType.LabelRow);

      TabularReportGrouping grouping = new TabularReportGrouping("IsRevenue");
      // Descending order on the boolean puts revenue rows (true) ahead of expense rows (false),
      // with each row's GroupDescription as the header text.
      grouping.Direction = DataSort.SORT_DIRECTION.DESCENDING;
      grouping.DisplayProperty = "GroupDescription";
      grouping.Style = grouptyle1;
      grouping.RepeatHorizontal = true;
      descriptor.Groupings.Add(grouping);
    }

    /// <summary>
    /// Both overrides return the same text. In this report the base-built revenue and expense total
    /// rows share one label and are told apart only by their IsRevenue group.
    /// </summary>
    protected override string GetRevenueDescription()
    {
      return SimplyLanguage.Instance.GetString("Ledger", "GEN_BGTDPTTOTAMT");
    }

    protected override string GetExpenseDescription()
    {
      return SimplyLanguage.Instance.GetString("Ledger", "GEN_BGTDPTTOTAMT");
    }

    protected override ProjectBudgetByPeriodRptLine CreateReportLine(int projectId, string projectName)
    {
      ProjectBudgetByPeriodRptLine rptLine = new ProjectBudgetByPeriodDetailRptLine();
      rptLine.ProjectID = projectId;
      rptLine.ProjectName = projectName;
      return rptLine;
    }
    protected override IList CreateListData()
    {
      return new List<ProjectBudgetByPeriodDetailRptLine>();
    }
    protected override IList CreateReportLines(IList projectIds, int fiscalYear, bool isCurrentYear, int fromPeriod, int toPeriod, int progressCount)
    {
      ProjectAccountBudgetDetailAmountsList budgetList = new ProjectAccountBudgetDetailAmountsList();
      budgetList.Load(projectIds, fromPeriod, toPeriod, fiscalYear);

      // The base adds its two total rows per project to this same list. Passing budgetList.Count
      // as the progress count makes the base's progress total cover both its project loop and the
      // budget loop below.
      IList reportLines = base.CreateReportLines(projectIds, fiscalYear, isCurrentYear, fromPeriod, toPeriod, progressCount + budgetList.Count);
      ReportHistoryUtil histUtil = ReportHistoryUtil.CreateInstance(fiscalYear);

      ProjectBudgetByPeriodDetailRptLine rptLine = null;
      foreach (ProjectAccountBudgetDetailAmounts budget in budgetList)
      {
        if (NeedNewDetailLine(rptLine, budget))
        {
          string projectName = ProjectListRecMgr.Instance.GetRecById(budget.PrjId).DisplayString;
          rptLine = CreateReportLine(budget.PrjId, projectName) as ProjectBudgetByPeriodDetailRptLine;
          rptLine.AccountNumber = budget.AcctId;
          rptLine.DepartmentID = budget.DptId;
          rptLine.IsRevenue = budget.IsRevenue;

          IAcctNum acct = null;
          // A department ID of zero is treated as no department, so the plain account number type
          // is used; otherwise the number string includes the department.
          if (budget.DptId == 0)
          {
            acct = new AcctNum(budget.AcctId);
          }
          else
          {
            acct = new AcctNumDeptID(budget.AcctId, budget.DptId);
          }
          rptLine.AccountNumberString = acct.GetNumberString();
          rptLine.Description = histUtil.GetDescStringByAcctNum(acct);

          int numPeriods = toPeriod - fromPeriod + 1;
          rptLine.BudgetedAmounts = new List<double>(numPeriods);
          for (int i = 0; i < numPeriods; i++)
          {
            rptLine.BudgetedAmounts.Add(0.0);
          }

          reportLines.Add(rptLine);
        }
        // Maps the fiscal period onto its slot: with fromPeriod 3, a record for period 4 goes to
        // index 1. The list was loaded for the same period range; a period outside it would throw
        // ArgumentOutOfRangeException.
        rptLine.BudgetedAmounts[budget.Period - fromPeriod] = budget.BgtAmt;

        CalculateAndUpdateProgress();
      }

      return reportLines;
    }
    /// <summary>
    /// Starts a new row when there is no current row or when the project, account or department
    /// changes. It therefore depends on the budget list keeping records with the same key adjacent;
    /// otherwise one key would give several rows.
    /// </summary>
    private bool NeedNewDetailLine(ProjectBudgetByPeriodDetailRptLine currentLine, ProjectAccountBudgetDetailAmounts accountBudget)
    {
      if (currentLine == null)
      {
        return true;
      }
      if (currentLine.ProjectID != accountBudget.PrjId)
      {
        return true;
      }
      if (currentLine.AccountNumber != accountBudget.AcctId)
      {
        return true;
      }
      if (currentLine.DepartmentID != accountBudget.DptId)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Replaces the base IsRevenue sort, since revenue/expense order now comes from the grouping.
    /// Total rows keep AccountNumber 0 and so sort ahead of any positive account number.
    /// </summary>
    protected override void AddDataSort(ListData listData)
    {
      listData.Sort.Add(new DataSort(new PropertySort("AccountNumber")));
      listData.Sort.Add(new DataSort(new PropertySort("DepartmentID")));
    }
    protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
    {
      if (e.Group == 0 && e.Row != -1 && e.Data != null && e.Column != -1)
      {
        DrillDownToProject drillDown = new DrillDownToProject((e.Data as ProjectBudgetByPeriodDetailRptLine).ProjectID);
        return drillDown;
      }
      return null;
    }
  }
}

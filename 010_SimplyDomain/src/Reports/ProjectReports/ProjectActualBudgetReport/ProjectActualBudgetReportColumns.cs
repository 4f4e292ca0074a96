/*
 * Sets up the default column layout of the project actual/budget report: a description column,
 * then actual, budget, percent and difference columns in display order. Actual and budget bind to
 * the ActualAmount and BudgetedAmount properties of each report line. Percent and difference bind
 * to no property; the report builder turns them into calculated columns from actual and budget.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
  /// <summary>
  /// ReportColumns class for projection report.
  /// </summary>
  public class ProjectActualBudgetReportColumns : ReportColumnsGeneric<ProjectActualBudgetReportColumns>
  {
    /// <summary>
    /// Report column constants.
    /// </summary>
    public const int RPTCOL_ACCOUNTNUMBER = 0;
    public const int RPTCOL_ACCOUNTNAME = 1;
    public const int RPTCOL_ACTUAL = 2;
    public const int RPTCOL_BUDGET = 3;
    public const int RPTCOL_PERCENT = 4;
    public const int RPTCOL_DIFFERENCE = 5;

    /// <summary>
    /// The column IDs above by the names the report infos and detail columns use.
    /// </summary>
    public enum ColumnTypes
    {
      /// <summary>
      /// Actual and budget IDs (2 and 3) have no entry here.
      /// </summary>
      AccountNum = RPTCOL_ACCOUNTNUMBER,
      Narrative = RPTCOL_ACCOUNTNAME,
      PercentDiff = RPTCOL_PERCENT,
      Difference = RPTCOL_DIFFERENCE
    }

    protected const int FIRSTCOLUMNWIDTH = 64;

    //-----------------------------------------------------------------------

    /// <summary>
    /// Initializes the default columns.
    /// </summary>
    public override void InitDefault()
    {
      // Cleared first so a repeated call rebuilds the list rather than appending duplicates.
      this.AllColumns.Clear();

      // Each column takes the current value and then increments it, giving orders 0 (description)
      // through 4 (difference).
      int columnsCount = 0;

      //
      // Project Name
      //
      string defHeader = "";

      //Name
      InitFirstColumn(ref columnsCount);

      //Actual
      defHeader = SimplyLanguage.Instance.GetString("Budget", "BUDACT");
      // The builder looks this column up by RPTCOL_ACTUAL to build its summaries and calculated
      // columns.
      AllColumns.Add(new DoubleColumnInfo(RPTCOL_ACTUAL, columnsCount++,
          BigMoneyWidth, defHeader, defHeader, HAlign.Center, HAlign.Center, true, "ActualAmount")
          { ZeroString = null });
      //Budget
      defHeader = SimplyLanguage.Instance.GetString("Budget", "BUDBUD");
      AllColumns.Add(new DoubleColumnInfo(RPTCOL_BUDGET, columnsCount++,
          BigMoneyWidth, defHeader, defHeader, HAlign.Center, HAlign.Center, true, "BudgetedAmount")
          { ZeroString = null });

      //Percent
      defHeader = SimplyLanguage.Instance.GetString("Budget", "BUDPCT");
      // The builder replaces this column with a PercentDiffColumn computed from the actual and
      // budget columns.
      AllColumns.Add(new SimplyReportColumn(RPTCOL_PERCENT, columnsCount++,
          PercentWidth, defHeader, defHeader, HAlign.Center, HAlign.Center));
      //Difference
      defHeader = SimplyLanguage.Instance.GetString("Budget", "BUDDIF");
      AllColumns.Add(new SimplyReportColumn(RPTCOL_DIFFERENCE, columnsCount++,
          BigMoneyWidth, defHeader, defHeader, HAlign.Center, HAlign.Center));
    }

    /// <summary>
    /// Virtual, so a derived class can supply another first column. The order is passed by ref so
    /// the counter in InitDefault moves past it.
    /// </summary>
    protected virtual void InitFirstColumn(ref int order)
    {
      string defHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PROJINCOMDET_NAME");
      AllColumns.Add
      (
        new TextColumnInfo(RPTCOL_ACCOUNTNAME, order++, FIRSTCOLUMNWIDTH, defHeader, defHeader, HAlign.Left, HAlign.Left,
            true, "Description")
      );
    }
  }
}

/*
 * Defines the static and per-period columns of the summary report and the row type that feeds
 * them. InitDefault lays out the name, Total and Budget columns in order, with the first column
 * supplied by a virtual hook that the detail report overrides. AddDynamicColumns then adds one
 * column per fiscal period under Budget, each reading one element of a row's BudgetedAmounts. The
 * row answers property lookups by name and falls back to reflection for any other name.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
  public class ProjectBudgetByPeriodReportColumns : ReportDynamicColumns
  {
    #region Report column numbers
    /// <summary>
    /// Fixed column IDs; the builder treats IDs of RPTCOL_DYNAMICBUDGET and above as per-period
    /// budget columns.
    /// </summary>
    public const int RPTCOL_ACCOUNTNUMBER = 0;
    public const int RPTCOL_ACCOUNTNAME = 1;
    public const int RPTCOL_TOTAL = 2;
    public const int RPTCOL_BUDGET = 3;
    public const int RPTCOL_DYNAMICBUDGET = 1000;
    #endregion

    public ProjectBudgetByPeriodReportColumns()
    {

    }

    /// <summary>
    /// Counts the name, Total and Budget columns.
    /// </summary>
    public override int NumberOfStaticColumns { get { return 3; } }

    public override void InitDefault()
    {
      AllColumns.Clear();

      // Order starts at zero, and InitFirstColumn advances it so that Total and Budget follow
      // whatever columns it adds.
      int order = RPTCOL_ACCOUNTNUMBER;
      string keyString = "";

      InitFirstColumn(ref order);

      keyString = SimplyLanguage.Instance.GetString("Misc", "MISCTOTAL2");
      AllColumns.Add(new SimplyReportColumn(RPTCOL_TOTAL, order++, ReportColumns.BigMoneyWidth, keyString, keyString, HAlign.Right, HAlign.Right));
      keyString = SimplyLanguage.Instance.GetString("Budget", "BUDBUD"); //this is header for the budget amounts...
      AllColumns.Add(new SimplyReportColumn(RPTCOL_BUDGET, order++, ReportColumns.BigMoneyWidth, keyString, keyString, HAlign.Right, HAlign.Right));
    }

    public override void AddDynamicColumns(ReportOptionsModel optionsModel)
    {
      ProjectBudgetByPeriodReportOptions opt = optionsModel as ProjectBudgetByPeriodReportOptions;
      short startPeriod = (short)opt.StartPeriod;
      short endPeriod = (short)opt.EndPeriod;

      // Both periods at zero means the options hold no period range, so no columns are added.
      if (startPeriod == 0 && endPeriod == 0) //the options have no columns
      {
        return;
      }
      int arrayIndex = 0;
      for (short period = startPeriod; period <= endPeriod; period++)
      {
        string header = CompOther.Instance.GetProjectBudgetPeriodName(period, true, opt.FiscalYear == ProjectBudgetByPeriodReportColumns.RPTCOL_DYNAMICBUDGET);
        SimplyDynamicReportColumn col = new SimplyDynamicReportColumn(base.CurrentColumnIndex, base.CurrentColumnOrder, ReportColumns.BigMoneyWidth, header, header, HAlign.Right, HAlign.Right);
        col.ParentColumnId = ProjectBudgetByPeriodReportColumns.RPTCOL_BUDGET;
        // ArrayIndex counts from zero at startPeriod, matching the builder's slot Period -
        // fromPeriod; for periods 4 to 6 the columns get indexes 0, 1 and 2.
        col.ArrayIndex = arrayIndex;

        AddDynamicColumn(col);
        arrayIndex++;
      }
    }
    protected virtual void InitFirstColumn(ref int order)
    {
      string keyString = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PROJINCOMDET_NAME");
      AllColumns.Add(new TextColumnInfo(RPTCOL_ACCOUNTNAME, order++, ReportColumns.AcctNameWidth, keyString, keyString, HAlign.Left, HAlign.Left, true, "Description"));
    }
    public override object Clone()
    {
      ProjectBudgetByPeriodReportColumns result = new ProjectBudgetByPeriodReportColumns();
      CopyTo(result);
      return result;
    }

    public override bool Equals(object o)
    {
      if (o == null) return false;
      if (GetType() != o.GetType()) return false;

      // Equal only for the same runtime type and when the base comparison agrees; GetHashCode
      // delegates to the base to stay consistent with this.
      if (!base.Equals(o)) return false;

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
  public class ProjectBudgetByPeriodRptLine : IPropValLookup
  {
    private int m_projectID;
    private string m_projectName;
    private string m_description;
    private bool m_isRevenue;
    private List<double> m_budgetedAmounts;

    public int ProjectID
    {
      get { return m_projectID; }
      set { m_projectID = value; }
    }
    public string ProjectName
    {
      get { return m_projectName; }
      set { m_projectName = value; }
    }
    public bool IsRevenue
    {
      get { return m_isRevenue; }
      set { m_isRevenue = value; }
    }
    public string Description
    {
      get { return m_description; }
      set { m_description = value; }
    }
    public List<double> BudgetedAmounts
    {
      get { return m_budgetedAmounts; }
      set { m_budgetedAmounts = value; }
    }

    public virtual object GetPropertyValue(string property)
    {
      switch (property)
      {
        case "ProjectID": return this.ProjectID;
        case "ProjectName": return this.ProjectName;
        case "IsRevenue": return this.IsRevenue;
        case "Description": return this.Description;
        case "BudgetedAmounts": return this.BudgetedAmounts;
      }
      // Names not listed above are looked up by reflection through the helper.
      return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
    }
  }
}

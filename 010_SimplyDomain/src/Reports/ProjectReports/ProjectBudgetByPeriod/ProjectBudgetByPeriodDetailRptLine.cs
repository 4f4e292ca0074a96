/*
 * Defines the column layout and the row type for the detail report. The columns replace the
 * summary's single name column with account number and account name columns, which raises the
 * static column count by one. The row adds account, department and formatted account number to the
 * summary row, plus a revenue/expense label used as the group heading. It answers property lookups
 * for these names before deferring to the summary row.
 */
using System;
using System.Text;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
  public class ProjectBudgetByPeriodDetailReportColumns : ProjectBudgetByPeriodReportColumns
  {
    public ProjectBudgetByPeriodDetailReportColumns()
    {

    }
    /// <summary>
    /// The summary has three static columns; the extra account number column here makes four.
    /// </summary>
    public override int NumberOfStaticColumns { get { return base.NumberOfStaticColumns + 1; } }
    /// <summary>
    /// Called from InitDefault. Advancing order by reference places the Total and Budget columns
    /// that follow after these two.
    /// </summary>
    protected override void InitFirstColumn(ref int order)
    {
      string keyString = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTNUM");
      AllColumns.Add(new TextColumnInfo(0, order++, ReportColumns.AcctDeptNumWidth, keyString, keyString, HAlign.Left, HAlign.Left, true, "AccountNumberString"));
      keyString = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
      AllColumns.Add(new TextColumnInfo(RPTCOL_ACCOUNTNAME, order++, ReportColumns.AcctNameWidth, keyString, keyString, HAlign.Left, HAlign.Left, true, "Description"));
    }
    public override object Clone()
    {
      ProjectBudgetByPeriodDetailReportColumns result = new ProjectBudgetByPeriodDetailReportColumns();
      CopyTo(result);
      return result;
    }
  }
  public class ProjectBudgetByPeriodDetailRptLine : ProjectBudgetByPeriodRptLine, IReportRow
  {
    private int m_acctNum;
    private int m_deptId;
    private bool m_headerRow = false;
    private string m_acctNumString = "";

    public int AccountNumber
    {
      get { return m_acctNum; }
      set { m_acctNum = value; }
    }
    public int DepartmentID
    {
      get { return m_deptId; }
      set { m_deptId = value; }
    }
    public string AccountNumberString
    {
      get { return m_acctNumString; }
      set { m_acctNumString = value; }
    }
    public string GroupDescription
    {
      // An upper-cased revenue or expense label chosen by IsRevenue; the builder's IsRevenue
      // grouping shows it as the group header.
      get { return SimplyLanguage.Instance.GetString("Projrep", (IsRevenue ? "PRJRREVSTR" : "PRJREXPSTR")).ToUpper(); }
    }
    public bool IsGroupHeaderOnly
    {
      get { return m_headerRow; }
      set { m_headerRow = value; }
    }
    public bool IsGroupHeaderOnlyIncludeTotals
    {
      get { return false; }
    }
    /// <summary>
    /// Properties this type adds are answered here; any other name goes to the summary row's
    /// lookup.
    /// </summary>
    public override object GetPropertyValue(string property)
    {
      switch (property)
      {
        case "AccountNumber": return this.AccountNumber;
        case "DepartmentID": return this.DepartmentID;
        case "AccountNumberString": return this.AccountNumberString;
        case "GroupDescription": return this.GroupDescription;
        case "IsGroupHeaderOnly": return this.IsGroupHeaderOnly;
      }

      return base.GetPropertyValue(property);
    }
  }
}

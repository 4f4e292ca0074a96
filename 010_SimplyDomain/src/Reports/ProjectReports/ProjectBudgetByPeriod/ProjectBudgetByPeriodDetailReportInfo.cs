/*
 * Describes the detail report: report ID 423, its own title format, the detail builder and a
 * single detail column set. It also hides the account number column whenever
 * CompOther.Instance.AcctInRpt is false.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
  public class ProjectBudgetByPeriodDetailReportInfo : ProjectBudgetByPeriodReportInfo
  {
    protected override string ReportTitleFormat
    {
      get { return SimplyLanguage.Instance.GetString("Projrep", "PRJRBGTPRDREPDET"); }
    }

    public ProjectBudgetByPeriodDetailReportInfo() { }
    public ProjectBudgetByPeriodDetailReportInfo(ReportOptionsModel option) : base(option) { }

    public override int CreateReportID()
    {
      return 423;
    }
    public override ReportBuilder CreateReportBuilder()
    {
      return new ProjectBudgetByPeriodDetailReportBuilder();
    }
    public override IBasicList CreateReportColumnsColl()
    {
      IBasicList result = new BasicList<ReportColumns>();
      result.Add(new ProjectBudgetByPeriodDetailReportColumns());
      return result;
    }
    public override void ShowHideColumns()
    {
      base.ShowHideColumns();
      // Index 0 is the only column set that CreateReportColumnsColl adds. The null check skips
      // hiding if the entry is of another type.
      ReportColumns reportColumns = ReportColumnsColl[0] as ReportColumns;
      if (reportColumns != null)
      {
        reportColumns.HideColumn(ProjectBudgetByPeriodDetailReportColumns.RPTCOL_ACCOUNTNUMBER, (CompOther.Instance.AcctInRpt == false));
      }
    }
  }
}

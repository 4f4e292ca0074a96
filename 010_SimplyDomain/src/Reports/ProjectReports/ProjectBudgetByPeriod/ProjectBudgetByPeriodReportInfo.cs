/*
 * Describes the summary project budget-by-period report to the report framework: report ID 409,
 * export file name, the summary builder and a single column set. The title comes from a virtual
 * format string filled with the project name from the options. The detail report info reuses
 * everything here and overrides the format, ID, builder and columns.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
  public class ProjectBudgetByPeriodReportInfo : ReportInfo
  {
    public override string ExportFileName
    {
      get { return SimplyLanguage.Instance.GetString("Expfiles", "PROJBGTBYPRD_FILE"); }
    }

    public override string ReportTitle
    {
      // ReportTitleFormat is virtual, so the detail report can change the wording while the
      // project name is still passed as the single format argument.
      get { return string.Format(ReportTitleFormat, ProjectBudgetByPeriodReportOptions.ProjectName); }
    }
    protected ProjectBudgetByPeriodReportOptions ProjectBudgetByPeriodReportOptions
    {
      get { return OptionsModel as ProjectBudgetByPeriodReportOptions; }
    }
    protected virtual string ReportTitleFormat
    {
      get { return SimplyLanguage.Instance.GetString("Projrep", "PRJRBGTPRDREPSUM"); }
    }

    public ProjectBudgetByPeriodReportInfo() { }
    public ProjectBudgetByPeriodReportInfo(ReportOptionsModel option) : base(option) { }

    public override int CreateReportID()
    {
      return 409;
    }
    public override ReportBuilder CreateReportBuilder()
    {
      return new ProjectBudgetByPeriodReportBuilder();
    }
    public override IBasicList CreateReportColumnsColl()
    {
      IBasicList result = new BasicList<ReportColumns>();
      result.Add(new ProjectBudgetByPeriodReportColumns());
      return result;
    }
  }
}

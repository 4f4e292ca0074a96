using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
  /// <summary>
  /// This class represents the Trial Balance Report
  /// </summary>
  public class ConsdTrialBalanceRptInfo : TrialBalanceBaseReportInfo
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public ConsdTrialBalanceRptInfo(ReportOptionsModel option)
      :base(option)
    {
    }

    /// <summary>
    /// Return the export file name for this report
    /// </summary>
    public override string ExportFileName
    {
      get { return SimplyLanguage.Instance.GetString("Expfiles", "COMPCONTB_FILE"); }
    }

    /// <summary>
    /// Return the report title 
    /// </summary>
    public override string ReportTitle
    {
      get
      {
        // Cash accounting companies get their own title text.
        return CompOther.Instance.IsCashAccounting 
            ? SimplyLanguage.Instance.GetString("Cash", "CASH_CMPSUB_TRIALBAL") 
            : SimplyLanguage.Instance.GetString("Trial", "CMPSUB_TRIALBAL");
      }
    }

    /// <summary>
    /// Get the report id
    /// </summary>
    public override int CreateReportID()
    {
      // This must match CreateReportTypeID in ConsdTrialBalanceRptOptionsModel.
      return 390;
    }

    /// <summary>
    /// Create the trial balance report builder object.
    /// </summary>
    public override ReportBuilder CreateReportBuilder()
    {
      // A new builder is created on every call.
      return new ConsdTrialBalanceRptBuilder();
    }

    /// <summary>
    /// Create report columns list
    /// </summary>
    /// <returns>ReportColumns list</returns>
    public override IBasicList CreateReportColumnsColl()
    {
      IBasicList columns = new BasicList<ReportColumns>();
      columns.Add(new ConsdTrialBalanceReportColumns());
      return columns;
    }
  }
}

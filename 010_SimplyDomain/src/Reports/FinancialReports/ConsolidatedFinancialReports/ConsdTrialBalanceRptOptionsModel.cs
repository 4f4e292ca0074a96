using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
  /// <summary>
  /// Handle all the Consolidated Trial Balance Report options
  /// </summary>
  public class ConsdTrialBalanceRptOptionsModel : ConsdBalanceTrialRptOptionsModel
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public ConsdTrialBalanceRptOptionsModel()
    {
    }

    /// <summary>
    /// Get the report option title
    /// </summary>
    public override string ReportOptionsTitle
    {
      get
      {
        // This uses the same title rule as ConsdTrialBalanceRptInfo.ReportTitle, so the two must
        // change together.
        return CompOther.Instance.IsCashAccounting 
            ? SimplyLanguage.Instance.GetString("Cash", "CASH_CMPSUB_TRIALBAL") 
            : SimplyLanguage.Instance.GetString("Trial", "CMPSUB_TRIALBAL");
      }
    }

    /// <summary>
    /// Returns a default report info object for this options model
    /// </summary>
    protected override ReportInfo CreateDefaultReportInfo()
    {
      return new ConsdTrialBalanceRptInfo(this);
    }

    /// <summary>
    /// Get the report type
    /// </summary>
    protected override int CreateReportTypeID()
    {
      // This must match ConsdTrialBalanceRptInfo.CreateReportID.
      return 390;
    }
 
  }
}

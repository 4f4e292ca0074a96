/*
 * Defines the column set for the consolidated trial balance report. It always reports an account
 * number and takes the account column header from the localized "RPTCOL_JE_ACCTDESC" string. Clone
 * builds a new instance and lets the inherited CopyTo fill it, so the copy keeps this concrete
 * type.
 */
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
  public class ConsdTrialBalanceReportColumns : ConsdFinancialStmtReportColumns
  {
    public ConsdTrialBalanceReportColumns()
    {
    }

    protected override bool HasAccountNumber
    {
      get
      {
        return true;
      }
    }

    protected override string AccountColumnHeaderName
    {
      get
      {
        return SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
      }
    }

    #region implementation of ICloneable
    /// Please see the interface for more information.
    public override object Clone()
    {
      ConsdTrialBalanceReportColumns newCols = new ConsdTrialBalanceReportColumns();
      CopyTo(newCols);

      return newCols;
    }
    #endregion
  }
}

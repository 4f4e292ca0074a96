/*
 * Base report info for trial balance reports. Its only added behaviour shows or hides the
 * account-number column according to the company's AcctInRpt setting.
 */
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
  public abstract class TrialBalanceBaseReportInfo : FinancialStateReportInfo
  {
    public TrialBalanceBaseReportInfo(ReportOptionsModel option)
      : base(option)
    {
    }

    /// <summary>
    /// Shows or hides the account number column according to the company setting
    /// </summary>
    public override void ShowHideColumns()
    {
      ReportColumns reportColl = (ReportColumnsColl[0] as ReportColumns);
      if (reportColl != null)
      {
        // Only the first column set is checked, and an entry that is not ReportColumns is skipped.
        // Column 4 is hidden whenever AcctInRpt is false.
        reportColl.HideColumn(4, !CompOther.Instance.AcctInRpt);
      }
    }

  }
}

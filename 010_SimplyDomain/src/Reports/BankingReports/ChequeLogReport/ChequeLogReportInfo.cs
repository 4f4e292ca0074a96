/*
 * Ties the cheque log report together by supplying the export file name, the title, one
 * ChequeLogReportColumns set, the sort and filter object and a ChequeLogReportBuilder. Report ID
 * 312 matches the type ID in ChequeLogOptionsModel.
 */
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.ChequeLogReport
{
  public class ChequeLogReportInfo : ReportInfo
  {
    public override string ExportFileName => SimplyLanguage.Instance.GetString("Expfiles", "CHQLOG_FILE");

    public override string ReportTitle
    {
      get => SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGTITLE");
    }

    public ChequeLogReportInfo(ReportOptionsModel option)
      : base(option)
    {
    }

    public override IBasicList CreateReportColumnsColl()
    {
      // Only one column set is created, and ShowHideColumns reads the first entry of
      // ReportColumnsColl as ReportColumns.
      IBasicList reportColumnsColl = new BasicList<ReportColumns>();
      reportColumnsColl.Add(new ChequeLogReportColumns());
      return reportColumnsColl;
    }

    public override ReportSortFilter CreateReportSortFilter()
    {
      ReportSortFilter reportSortFilter = new ChequeLogReportSortFilter();
      return reportSortFilter;
    }

    public override int CreateReportID() => 312;

    public override ReportBuilder CreateReportBuilder()
    {
      return new ChequeLogReportBuilder();
    }

    public override void ShowHideColumns()
    {
      UserListItemList userListItemList = new UserListItemList();
      userListItemList.Load();
      // Example: with one user loaded the count is 1, so the User column is hidden; two or more
      // users make it visible.
      bool hasSeveralUsers = userListItemList.Count > 1;
      (this.ReportColumnsColl[0] as ReportColumns).HideColumn(ChequeLogReportColumns.User, !hasSeveralUsers);
    }
  }
}

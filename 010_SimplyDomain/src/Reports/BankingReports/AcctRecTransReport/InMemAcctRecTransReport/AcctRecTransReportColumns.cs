/*
 * Defines the nine columns of the account reconciliation transaction report, with ids 0 to 8,
 * localized headers and titles, widths and alignment. It also defines the options models for the
 * in-memory version of the report. These models carry a reconciliation summary, its transaction
 * list and an as-at date, and derive from the summary whether foreign-currency data should be
 * shown. The outstanding-transactions variant adds its own title, a report info with report id and
 * export file name, and a builder that appends the as-at date to the title. Its report info hides
 * the column at index 4 unless the foreign flag is set.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

public class AcctRecTransReportColumns
  : ReportColumns
{
  public const int RPTCOL_ACCTRECTRANS_DATE = 0;
  public const int RPTCOL_ACCTRECTRANS_TRANSNUM = 1;
  public const int RPTCOL_ACCTRECTRANS_COMMENT = 2;
  public const int RPTCOL_ACCTRECTRANS_SRC = 3;
  public const int RPTCOL_ACCTRECTRANS_DEPOSIT = 4;
  public const int RPTCOL_ACCTRECTRANS_WDW = 5;
  public const int RPTCOL_ACCTRECTRANS_DEPOSITNUM = 6;
  public const int RPTCOL_ACCTRECTRANS_CLR = 7;
  public const int RPTCOL_ACCTRECTRANS_STAT = 8;

  /// <summary>
  /// Date, transaction number and money columns take their widths from shared base values. Comment,
  /// source, cleared and status use fixed widths.
  /// </summary>
  private readonly int RPTCOL_ACCTRECTRANS_DATE_WIDTH
    = DateWidth;
  private readonly int RPTCOL_ACCTRECTRANS_TRANSNUM_WIDTH
    = JourNumWidth;
  private readonly int RPTCOL_ACCTRECTRANS_COMMENT_WIDTH = 35;
  private readonly int RPTCOL_ACCTRECTRANS_SRC_WIDTH = 18;
  private readonly int RPTCOL_ACCTRECTRANS_DEPOSIT_WIDTH
    = MoneyWidth;
  private readonly int RPTCOL_ACCTRECTRANS_WDW_WIDTH
    = MoneyWidth;
  private readonly int RPTCOL_ACCTRECTRANS_DEPOSITNUM_WIDTH
    = MoneyWidth;
  private readonly int RPTCOL_ACCTRECTRANS_CLR_WIDTH = 4;
  private readonly int RPTCOL_ACCTRECTRANS_STAT_WIDTH = 20;

  /// <summary>
  /// Columns are added in id order, so each constant also matches its position in AllColumns. A new
  /// column needs both a new constant and an Add call at the matching position.
  /// </summary>
  public override void InitDefault()
  {
    CanCustomize = true;

    // jour date
    string strTitle = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECDETAIL_DATE");
    string strHeader = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECDETAIL_DATE");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_DATE, RPTCOL_ACCTRECTRANS_DATE,
      RPTCOL_ACCTRECTRANS_DATE_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));
    // jour id
    strTitle = SimplyLanguage.Instance.GetString(
      "brec",
      UserPreference.Instance.AcctTerms ?
        "BR_RPTJOURNUM" : "BR_RPTTRANSNUM");
    strHeader = SimplyLanguage.Instance.GetString(
      "rpt_options",
      UserPreference.Instance.AcctTerms ?
        "RPTCOL_ACCTRECOUTSTAND_JE" : "RPTCOL_ACCTRECTRANS_TRANSNUM");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_TRANSNUM, RPTCOL_ACCTRECTRANS_TRANSNUM,
      RPTCOL_ACCTRECTRANS_TRANSNUM_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));
    // comment
    strTitle = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECDETAIL_CMT");
    strHeader = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECDETAIL_CMT");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_COMMENT, RPTCOL_ACCTRECTRANS_COMMENT,
      RPTCOL_ACCTRECTRANS_COMMENT_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));
    // source
    strTitle = SimplyLanguage.Instance.GetString
      ("NET_rpt_options", "RPTCOL_ACCTRECTRANS_HEAD_SRC");
    strHeader = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECDETAIL_SRC");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_SRC, RPTCOL_ACCTRECTRANS_SRC,
      RPTCOL_ACCTRECTRANS_SRC_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));

    // Deposit
    strTitle = SimplyLanguage.Instance.GetString
      ("NET_rpt_options", "RPTCOL_ACCTRECTRANS_HEAD_DEPOSIT");
    strHeader = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECTRANS_DEPOSIT");
    // The deposit and withdrawal amount columns are right-aligned in both header and body. Every
    // other column is left-aligned.
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_DEPOSIT, RPTCOL_ACCTRECTRANS_DEPOSIT,
      RPTCOL_ACCTRECTRANS_DEPOSIT_WIDTH, strHeader, strTitle,
      HAlign.Right, HAlign.Right));

    // Withdrawal
    strTitle = SimplyLanguage.Instance.GetString
      ("NET_rpt_options", "RPTCOL_ACCTRECTRANS_HEAD_WDW");
    strHeader = SimplyLanguage.Instance.GetString
      ("rpt_options", "RPTCOL_ACCTRECTRANS_WDW");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_WDW, RPTCOL_ACCTRECTRANS_WDW,
      RPTCOL_ACCTRECTRANS_WDW_WIDTH, strHeader, strTitle,
      HAlign.Right, HAlign.Right));

    // deposit num
    strTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_ACCTRECOUTSTAND_HEAD_NUM");
    strHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECOUTSTAND_NUM");

    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_DEPOSITNUM, RPTCOL_ACCTRECTRANS_DEPOSITNUM, RPTCOL_ACCTRECTRANS_DEPOSITNUM_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));

    //cleared
    strTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_BANKRECDET_CLRD");
    strHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECTRANS_CLR");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_CLR, RPTCOL_ACCTRECTRANS_CLR,
      RPTCOL_ACCTRECTRANS_CLR_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));
    // status
    strTitle =
      SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECTRANS_STAT");
    strHeader =
      SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECTRANS_STAT");
    AllColumns.Add(new SimplyReportColumn(RPTCOL_ACCTRECTRANS_STAT, RPTCOL_ACCTRECTRANS_STAT,
      RPTCOL_ACCTRECTRANS_STAT_WIDTH, strHeader, strTitle,
      HAlign.Left, HAlign.Left));
  }

  /// <summary>
  /// Builds a new instance and copies this one's column state into it with CopyTo, so the clone
  /// keeps the concrete AcctRecTransReportColumns type.
  /// </summary>
  public override object Clone()
  {
    AcctRecTransReportColumns columns = new AcctRecTransReportColumns();
    CopyTo(columns);
    return columns;
  }
}

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport
{
  /// <summary>
  /// Options base for the in-memory reconciliation transaction reports. It tells the framework the
  /// report is built from data held in memory, and holds the summary, the transactions and the
  /// as-at date that the builders read.
  /// </summary>
  public abstract class InMemAcctRecTransReportOptions : Simply.Framework.Domain.Reports.ReportOptionsModel
  {
    private BasicList<Sage.Simply.Domain.Entities.BRTrans> m_brTransactions = new BasicList<Sage.Simply.Domain.Entities.BRTrans>();
    private Sage.Simply.Domain.Entities.BRSum m_brSummaryInfo;
    private bool m_showForeign;
    private DateTime? m_asAtDate;

    public DateTime? AsAtDate
    {
      get { return m_asAtDate; }
      set { m_asAtDate = value; }
    }

    public override bool IsInMemoryReport
    {
      get { return true; }
    }

    /// <summary>
    /// Setting the summary also recomputes ShowForeign. The flag is true only when multi-currency
    /// is on and the summary's account is not in the home currency. A null value throws
    /// NullReferenceException at AcctNum.
    /// </summary>
    public Sage.Simply.Domain.Entities.BRSum SummaryInfo
    {
      get { return m_brSummaryInfo; }
      set
      {
        m_brSummaryInfo = value;
        Sage.Simply.Domain.Entities.CurrencyInfo cur = null;
        Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.IsForeignAccount(m_brSummaryInfo.AcctNum, ref cur);
        m_showForeign = Sage.Simply.Domain.Entities.CompOther.Instance.UseMultiCurr && !cur.IsHome;
      }
    }

    public BasicList<Sage.Simply.Domain.Entities.BRTrans> Transactions
    {
      get { return m_brTransactions; }
      set { m_brTransactions = value; }
    }

    public bool ShowForeign
    {
      get { return m_showForeign; }
    }

    /// <summary>
    /// The in-memory options report a type id of 0.
    /// </summary>
    protected override int CreateReportTypeID()
    {
      return 0;
    }

    public override void CopyFromAnotherModel(Simply.Framework.Domain.Reports.ReportOptionsModel other)
    {
      // The cast throws InvalidCastException if the other model is not an in-memory reconciliation
      // options model. ShowForeign is copied directly rather than recomputed, and the base copy
      // runs after the fields are set.
      InMemAcctRecTransReportOptions opt = (InMemAcctRecTransReportOptions)other;
      // The summary info and the transactions are cloned so the copy does not share them with the
      // source model. AsAtDate is copied as well.
      this.m_brSummaryInfo = opt.m_brSummaryInfo.Clone() as Sage.Simply.Domain.Entities.BRSum;
      this.m_brTransactions = opt.m_brTransactions.Clone() as BasicList<Sage.Simply.Domain.Entities.BRTrans>;
      this.m_showForeign = opt.m_showForeign;
      this.m_asAtDate = opt.m_asAtDate;
      base.CopyFromAnotherModel(other);
    }
  }
}
namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport.InMemAcctRecOutstandingTransReport
{
  public class InMemAcctRecOutstandingTransReportOptions : InMemAcctRecTransReportOptions
  {
    public override string ReportOptionsTitle
    {
      get
      {
        return SimplyLanguage.Instance.GetString("Brec", "BROSTDTRANSRPT");
      }
    }

    protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
    {
      return new InMemAcctRecOutstandingTransReportInfo(this);
    }
  }

  /// <summary>
  /// Report info for the in-memory outstanding transactions report, with
  /// InMemAcctRecOutstandingTransReportBuilder as its builder and InMemAcctRecTransReportColumns as
  /// its columns.
  /// </summary>
  public class InMemAcctRecOutstandingTransReportInfo 
    : Simply.Framework.Domain.Reports.ReportInfoGeneric<InMemAcctRecOutstandingTransReportBuilder, InMemAcctRecTransReportColumns>
  {
    public InMemAcctRecOutstandingTransReportInfo(Simply.Framework.Domain.Reports.ReportOptionsModel option)
      : base(option)
    {
      
    }

    public override string ExportFileName
    {
      get { return SimplyLanguage.Instance.GetString("Expfiles", "BROSTD_FILE"); }
    }

    public override string ReportTitle
    {
      get
      {
        return SimplyLanguage.Instance.GetString("Brec", "BROSTDTRANSRPT");
      }
    }

    public override int CreateReportID()
    {
      return (int)ReportIDs.BRRPTID_BROSTDIN;
    }

    /// <summary>
    /// Uses the first column set and hides the column at index 4 whenever the options' ShowForeign
    /// flag is false.
    /// </summary>
    public override void ShowHideColumns()
    {
      Simply.Framework.Domain.Reports.ReportColumns columns = this.ReportColumnsColl[0] as Simply.Framework.Domain.Reports.ReportColumns;
      bool bShowForeign = (this.OptionsModel as InMemAcctRecTransReportOptions).ShowForeign;
      columns.HideColumn(4, !bShowForeign);
    }
  }

  /// <summary>
  /// Builder for the outstanding transactions report. It only changes the title; the rest comes
  /// from InMemAcctRecTransReportBuilder.
  /// </summary>
  public class InMemAcctRecOutstandingTransReportBuilder : InMemAcctRecTransReportBuilder
  {
    /// <summary>
    /// The result is the base title, a space, the localized as-at label, another space and AsAtDate
    /// in report date format. The options model must be the outstanding report's options type, or
    /// the `as` cast gives null and reading AsAtDate throws.
    /// </summary>
    protected override string BuildReportTitle()
    {
      InMemAcctRecOutstandingTransReportOptions options = this.OptionsModel as InMemAcctRecOutstandingTransReportOptions;
      Sage.Simply.Domain.Entities.Support.DateFormat dateFormat =
        new Sage.Simply.Domain.Entities.Support.DateFormatReport();
      string AsAt = SimplyLanguage.Instance.GetString("Balance", "BALASAT");
      return base.BuildReportTitle() + ' ' +
            AsAt + ' ' + dateFormat.FormatDate(options.AsAtDate);
    }

  }
}

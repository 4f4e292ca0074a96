/*
 * Defines the columns shared by the log reports: fixed IDs 0 to 4, default widths, and a localized
 * name and header for every column, including the ones subclasses add. InitDefault adds the five
 * shared columns in ID order, and subclasses call it first before appending their own. Names come
 * from rpt_options strings or TerminologyBridge, and headers are two-line texts built with
 * Environment.NewLine. Amount is the only column aligned to the right.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using System;

namespace Simply.Domain.Reports.BankingReports.DirectDepositLogReport
{
  public abstract class LogReportColumns : ReportColumns
  {
    /// <summary>
    /// Each ID matches the order in which InitDefault adds its column; subclasses continue
    /// numbering from 5.
    /// </summary>
    public const int ChequeNum = 0;
    public const int ChequeType = 1;
    public const int Payee = 2;
    public const int Amount = 3;

    public const int ChequeDate = 4;

    /// <summary>
    /// Widths for columns not sized by ReportColumns; the amount and date columns use
    /// ReportColumns.MoneyWidth and DateWidth instead.
    /// </summary>
    protected readonly int ChequeNumWidth = 22;
    protected readonly int ChequeTypeWidth = 10;
    protected readonly int PayeeWidth = 30;
    protected readonly int UserWidth = 20;
    protected readonly int TimesPrintedWidth = 10;
    protected readonly int EnteredWidth = 14;
    protected readonly int ChqLogJourNumWidth = 14;

    /// <summary>
    /// Virtual, so a subclass can relabel the first column; InitDefault reads the label through any
    /// override.
    /// </summary>
    protected virtual string ChequeNum_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_SOURCE");
    }

    protected string ChequeType_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_CHQTYPE");
    }

    protected string Payee_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_PAYEE");
    }

    protected string Amount_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_AMT");
    }

    protected string ChequeDate_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_CHQDATE");
    }

    protected string User_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_USER");
    }

    protected string TimesPrinted_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_NPRINTED");
    }

    protected string Entered_Name
    {
      get => SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_ENTERED");
    }

    /// <summary>
    /// Journal labels come from TerminologyBridge rather than the rpt_options strings, and each
    /// read creates a new bridge.
    /// </summary>
    protected string JournalNumber_Name
    {
      get => TerminologyBridge.Create().ChqLogReportJourNumColName;
    }

    protected string JournalDate_Name
    {
      get => TerminologyBridge.Create().ChqLogReportJourDateColName;
    }

    /// <summary>
    /// A single-line header starts with a newline so its text sits on the second line, level with
    /// the second line of the two-part headers.
    /// </summary>
    protected virtual string ChequeNum_Header
    {
      get
      {
        return Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CHQLOG_SOURCE");
      }
    }

    /// <summary>
    /// A two-part header puts each string on its own line.
    /// </summary>
    protected string ChequeType_Header
    {
      get
      {
        return SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGCHQTYPE") + Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGCHQTYPE2");
      }
    }

    protected string Payee_Header
    {
      get
      {
        return Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGPAYEE");
      }
    }

    protected string Amount_Header
    {
      get => Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGAMT");
    }

    protected string ChequeDate_Header
    {
      get
      {
        return SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGCHQDATE") + Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGCHQDATE2");
      }
    }

    protected string User_Header
    {
      get => Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGUSER");
    }

    protected string TimesPrinted_Header
    {
      get
      {
        return SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGNPRINTED") + Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGNPRINTED2");
      }
    }

    protected string Entered_Header
    {
      get
      {
        return SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGENTERED") + Environment.NewLine + SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGENTERED2");
      }
    }

    protected string JournalNumber_Header
    {
      get => Environment.NewLine + TerminologyBridge.Create().ChqLogReportJourNumColHeader;
    }

    protected string JournalDate_Header
    {
      get => Environment.NewLine + TerminologyBridge.Create().ChqLogReportJourDateColHeader;
    }

    /// <summary>
    /// Each column passes its ID as both the first and second argument, then its width, name and
    /// header.
    /// </summary>
    public override void InitDefault()
    {
      this.AllColumns.Add(new SimplyReportColumn(ChequeNum, ChequeNum, this.ChequeNumWidth, this.ChequeNum_Name, this.ChequeNum_Header));
      this.AllColumns.Add(new SimplyReportColumn(ChequeType, ChequeType, this.ChequeTypeWidth, this.ChequeType_Name, this.ChequeType_Header));
      this.AllColumns.Add(new SimplyReportColumn(Payee, Payee, this.PayeeWidth, this.Payee_Name, this.Payee_Header));
      // Both the header and the data are aligned right for the amount column.
      this.AllColumns.Add(new SimplyReportColumn(Amount, Amount, ReportColumns.MoneyWidth, this.Amount_Name, this.Amount_Header, hHeaderAlign: Sage.Simply.DataTypes.HAlign.Right, hDataAlign: Sage.Simply.DataTypes.HAlign.Right));
      this.AllColumns.Add(new SimplyReportColumn(ChequeDate, ChequeDate, ReportColumns.DateWidth, this.ChequeDate_Name, this.ChequeDate_Header));
    }
  }
}

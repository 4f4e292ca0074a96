/*
 * Defines the general ledger report's columns. InitDefault fills AllColumns with each column's ID,
 * position, width, two header texts and alignment, taking the text from the language tables or the
 * terminology bridge. Balance carries BalanceType as an attached column. Clone builds a new
 * instance and copies state through CopyTo. Equals adds only an exact-type check to the base
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
  public class GeneralLedgerReportColumns : Simply.Framework.Domain.Reports.ReportColumns
  {
    /// <summary>
    /// These widths are set here. The other columns use SourceWidth, JourNumWidth and MoneyWidth
    /// from the base class.
    /// </summary>
    private readonly int GLDateWidth = 14;
    private readonly int CompanyWidth = 40;
    private readonly int CommentWidth = 39;
    private readonly int BalanceTypeWidth = 5;
    private readonly int GLSourceWidth = 21;

    #region Column ID Number and Header Names 

    /// <summary>
    /// Enum values are cast to int as column IDs. Their order is not the position order:
    /// CurrencyCode is last in the enum but takes position 7, and BalanceType sits at position 12.
    /// </summary>
    public enum ColumnID { Date, CompanyName, DepositSlipNum, Comment, SourceNum, 
                                  JournalNumber, ForeignAmount, Debits, Credits, Balance, BalanceType,CurrencyCode };
    #endregion

    public override void InitDefault()
    {
      string dateHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_DATE");
      string nameHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_COMPNAME");
      string depositHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECTRANS_DEPOSITNUM");
      string commentHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_COMMENT");
      string sourceHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_SOURCE");
      // The journal number header comes from the terminology bridge, not the language table, so it
      // follows the terminology in use.
      string journalHeader = Sage.Simply.Domain.Entities.TerminologyBridge.Create().GeneralLedgerReportTransNumColName;
      string amount = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_FORAMT");
      string debitHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_DEBIT");
      string creditHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_CREDIT");
      string balanceHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_BALANCE");
      string balanceTypeHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_GENLED_BALANCETYPE");
      string transCurrCodeHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_CURRCODE");
      string sourceHeadShort = SimplyLanguage.Instance.GetString("Misc", "MISC_SOURCE_NO");
      
      // The second journal header also comes from the terminology bridge, using the cheque log
      // report's journal column name.
      string journalHeadShort = Sage.Simply.Domain.Entities.TerminologyBridge.Create().ChqLogReportJourNumColHeader;
      
      string genLedgerMultiCurrAmtHdr = SimplyLanguage.Instance.GetString("Genledre", "GLMULTICURRAMT");
      string genLedgerDebitAmtHeaderMp = SimplyLanguage.Instance.GetString("Misc", "MISCDEBITS");
      string genLedgerCreditAmtHeaderMp = SimplyLanguage.Instance.GetString("Misc", "MISCCREDITS");
      string balanceHeaderMp = SimplyLanguage.Instance.GetString("Genledre", "GLRBALANCE");

      // The short currency code header joins two strings with a newline, so it spans two header
      // lines.
      string transCurrencyCodeShortHeader = SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") + Environment.NewLine + SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");

      // Positions run 0 to 10 across the main columns. 11 is never given, and 12 goes to the
      // attached balance type.
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.Date, 0, GLDateWidth, dateHeader, dateHeader, HAlign.Default, HAlign.Default));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.CompanyName, 1, CompanyWidth, nameHeader, nameHeader, HAlign.Default, HAlign.Default));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.DepositSlipNum, 2, SourceWidth, depositHeader, depositHeader, HAlign.Default, HAlign.Default));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.Comment, 3, CommentWidth, commentHeader, commentHeader, HAlign.Default, HAlign.Default));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.SourceNum, 4, GLSourceWidth, sourceHeader, sourceHeadShort, HAlign.Default, HAlign.Default));
      // The journal number column is 2 wider than the shared JourNumWidth.
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.JournalNumber, 5, JourNumWidth+2, journalHeader, journalHeadShort, HAlign.Default, HAlign.Default));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.ForeignAmount, 6, MoneyWidth, amount, genLedgerMultiCurrAmtHdr, HAlign.Right, HAlign.Right));
      // The currency code column has a fixed width of 6 instead of a named constant.
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.CurrencyCode, 7, 6, transCurrCodeHeader, transCurrencyCodeShortHeader, HAlign.Right, HAlign.Right));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.Debits, 8, MoneyWidth, debitHeader, genLedgerDebitAmtHeaderMp, HAlign.Right, HAlign.Right));
      this.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn((int)ColumnID.Credits, 9, MoneyWidth, creditHeader, genLedgerCreditAmtHeaderMp, HAlign.Right, HAlign.Right));
      // BalanceType is not added to AllColumns by itself. It only exists attached to Balance, and
      // its second header is empty.
      this.AllColumns.Add(new SimplyReportColumnWithAttached((int)ColumnID.Balance, 10, MoneyWidth, balanceHeader, balanceHeaderMp,
       HAlign.Right, HAlign.Right, new SimplyReportColumn((int)ColumnID.BalanceType, 12, BalanceTypeWidth, balanceTypeHeader, "", HAlign.Default, HAlign.Default)));
    }

    #region ICloneable Members

    public override object Clone()
    {
      // A new object is filled by CopyTo, so the clone gets the columns' state without running
      // InitDefault again.
      GeneralLedgerReportColumns columns = new GeneralLedgerReportColumns();
      CopyTo(columns);
      return columns;
    }
    #endregion

    #region IObjectEquality Members

    public override bool Equals(object o)
    {
      if (o == null)
        return false;

      // Runtime types must match exactly, so a subclass instance never equals a plain instance
      // even when base.Equals would agree.
      if (this.GetType() != o.GetType())
        return false;

      if (!base.Equals(o))
        return false;

      return true;
    }

    public override int GetHashCode()
    {
      // The hash is the base hash, which fits Equals adding only a type check on top of
      // base.Equals.
      return base.GetHashCode();
    }

    #endregion

    protected override void CopyTo(object obj)
    {
      // No fields of its own to copy, so all copying is left to the base.
      base.CopyTo(obj);
    }
  }
}

/*
 * Holds one transaction line of the account reconciliation transaction report, copied from an
 * AcctRecTransRptData row when the record is built. Besides the raw values, it derives display
 * strings for the journal number, cleared flag and status, and Money values that pair Dr and Cr
 * with the currency id. The report framework reads columns by name through GetPropertyValue. That
 * method serves the known column names directly and passes any other name to the framework's
 * reflection helper. Dr is the only value that can change after construction.
 */
using System;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport
{
  /// <summary>
  /// Serializable, so every field must stay serializable, including the nullable journal date.
  /// </summary>
  [Serializable()]
  public class AcctRecTransReportRecord : IPropValLookup
  {
    private DateTime? m_dtJourDate;
    private int m_lJourId;
    private string m_sSource;
    private string m_sComment;
    private double m_dDr;
    private double m_dCr;
    private string m_sDepositSlipString;

    // BRSTATUS
    private short m_nStatus;

    // BRSESSSTAT
    private short m_nSessStat;

    private short m_nByModule;
    private short m_nTranType;
    private int m_lCurrId;
    private int m_fiscalYear;

    public AcctRecTransReportRecord(AcctRecTransRptData acctRecTransRptData)
    {
      m_dtJourDate = acctRecTransRptData.JourDate;
      m_lJourId = acctRecTransRptData.JourId;
      m_sSource = acctRecTransRptData.Source;
      m_sComment = acctRecTransRptData.Comment;
      m_dDr = acctRecTransRptData.Dr;
      m_dCr = acctRecTransRptData.Cr;
      m_sDepositSlipString = acctRecTransRptData.DepositSlipString;
      m_nStatus = acctRecTransRptData.Status;
      m_nSessStat = acctRecTransRptData.SessStat;
      m_nByModule = acctRecTransRptData.Module;
      m_nTranType = acctRecTransRptData.TranType;
      m_lCurrId = acctRecTransRptData.CurrId;

      // The fiscal year is worked out once, from the journal date at construction, and is not
      // recalculated later.
      m_fiscalYear =
        Company.Instance.GetFiscalYearFromDate(
          acctRecTransRptData.JourDate);
    }

    public DateTime? JourDate
    {
      get { return m_dtJourDate; }
    }
    public int JourId
    {
      get { return m_lJourId; }
    }
    public string Source
    {
      get { return m_sSource; }
    }
    public string Comment
    {
      get { return m_sComment; }
    }
    public double Dr
    {
      get { return m_dDr; }
      set { m_dDr = value; }
    }
    public double Cr
    {
      get { return m_dCr; }
    }
    public string DepositSlipString
    {
      get { return m_sDepositSlipString; }
    }
    public short Status
    {
      get { return m_nStatus; }
    }
    public short SessStat
    {
      get { return m_nSessStat; }
    }
    public short Module
    {
      get { return m_nByModule; }
    }
    public MODULES ModuleType
    {
      get { return (MODULES)Module; }
    }
    public short TranType
    {
      get { return m_nTranType; }
    }
    public int CurrId
    {
      get { return m_lCurrId; }
    }
    public int FiscalYear
    {
      get { return m_fiscalYear; }
    }

    /// <summary>
    /// An empty string stands for JourId 0 or negative, so rows without a journal entry show a
    /// blank number.
    /// </summary>
    public string JournalNumString
    {
      get
      {
        if (JourId > 0)
        {
          return ReportJourEntryUtil.GetJourNumDisplayString(JourId);
        }
        return "";
      }
    }

    /// <summary>
    /// Maps the session status to a localized label, falling back to the outstanding label for any
    /// unlisted code. A trailing asterisk marks a transaction whose Status is the beginning
    /// transaction code but whose session status has moved on. For example, Status equal to
    /// BRSTATUS_BEGINNING_TRAN with SessStat BRSESSSTAT_CLEAN yields the BRCLR text followed by
    /// "*".
    /// </summary>
    public string StatusString
    {
      get
      {
        String strTmp;
        // BRSESSSTAT
        switch (SessStat)
        {
          case (int)AcctRecSessStatTypes.BRSESSSTAT_CLEAN:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRCLR");
            break;
          case (int)AcctRecSessStatTypes.BRSESSSTAT_DEPOSIT_POSTED_IN_ERROR:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRDEPERR");
            break;
          case (int)AcctRecSessStatTypes.BRSESSSTAT_PAYMENT_POSTED_IN_ERROR:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRPMTERR");
            break;
          case (int)AcctRecSessStatTypes.BRSESSSTAT_POSTED_NSF:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRNSF");
            break;
          case (int)AcctRecSessStatTypes.BRSESSSTAT_POSTED_TO_GL_REVERSED:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRREV");
            break;
          case (int)AcctRecSessStatTypes.BRSESSSTAT_VOID:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRVOID");
            break;
          case (int)AcctRecSessStatTypes.BRSESSSTAT_ADJUSTING:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BRADJMENT");
            break;
          default:
            strTmp = SimplyLanguage.Instance.GetString("Brec", "BROUTSTD");
            break;
        }

        // BRSTATUS
        if (BRTrans.BRSTATUS_BEGINNING_TRAN == Status
          && BRTrans.BRSESSSTAT_BEGINNING_TRAN != SessStat)
        // nStatus has higher precedence
        {
          strTmp += "*";
        }

        return strTmp;
      }
    }

    /// <summary>
    /// Only the beginning transaction session status counts as not cleared. Every other session
    /// status, including void and reversed, reads as cleared.
    /// </summary>
    public string ClearedString
    {
      get
      {
        switch (SessStat)
        {
          case BRTrans.BRSESSSTAT_BEGINNING_TRAN:
            return SimplyLanguage.Instance.GetString("Brec", "BRNO");
          default:
            return SimplyLanguage.Instance.GetString("Brec", "BRYES");
        }
      }
    }

    /// <summary>
    /// Builds a new Money on each read from the current Cr and CurrId, so the currency always
    /// follows the record.
    /// </summary>
    public Money CrMoney
    {
      get { return new Money(Cr, CurrId); }
    }
    /// <summary>
    /// Reflects any change made through the Dr setter, because the Money is built on each read.
    /// </summary>
    public Money DrMoney
    {
      get { return new Money(Dr, CurrId); }
    }

    #region IPropValLookup Members

    /// <summary>
    /// Matching is exact and case-sensitive. A column name that is not in the switch, such as
    /// FiscalYear, goes to GetPropertyByReflectionAndAssert instead of the fast path.
    /// </summary>
    public object GetPropertyValue(string property)
    {
      switch (property)
      {
        case ("JourDate"):
          return JourDate;
        case ("Source"):
          return Source;
        case ("Comment"):
          return Comment;
        case ("JournalNumString"):
          return JournalNumString;
        case ("DrMoney"):
          return DrMoney;
        case ("CrMoney"):
          return CrMoney;
        case ("DepositSlipString"):
          return DepositSlipString;
        case ("ClearedString"):
          return ClearedString;
        case ("StatusString"):
          return StatusString;
      }
      return Sage.Simply.DataViewerFramework.Data.
        PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
    }

    #endregion
  }
}

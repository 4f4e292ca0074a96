/*
 * Defines one row of the account reconciliation summary report. The constructor copies the row's
 * id, account, dates, posted flag and version from an AcctRecSumInfoRptData. Callers later set the
 * grouping codes, the comment and the money values. Read-only properties turn those codes into
 * localized headings, total labels and asterisk marks, and GetPropertyValue exposes every value to
 * the report framework by property name. InitializedMoneySummary is a money column total that, on
 * the first row after each PreAccumulate, starts from another column's value before adding rows as
 * usual.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;

using St = Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    #region Report Record

    /// <summary>
    /// Grouping and asterisk fields are Int16 and start at 0 until a caller sets them, so a fresh
    /// row reads as Acct_FinInst, Sect_OnOrBefore, Entry_DpWd and Type_DrAmt, with no asterisks.
    /// </summary>
    [Serializable]
    public class AcctRecSummaryReportRecordBase : IPropValLookup, IReportRow
    {
        /// <summary>
        /// Codes stored through nAsterisk1..3; Asterisk1..3 turn them into "*" or "**", and any
        /// other value, including the default 0, gives an empty string.
        /// </summary>
        public const Int16 atx_1 = 1;   //a single asterisk
        public const Int16 atx_2 = 2;   //a double asterisk

        /// <summary>
        /// Account type codes; AcctTypeHeading and both total label properties use them to pick
        /// which localized string to return.
        /// </summary>
        public const Int16 Acct_FinInst = 0;  //Financial inst. account type
        public const Int16 Acct_GenLed = 1;   //General ledger account type

        /// <summary>
        /// Section codes used by SectionTypeHeading and SectionTypeTotalLabel; Sect_OldGL has no
        /// heading or label of its own here, so both properties return an empty string for it.
        /// </summary>
        public const Int16 Sect_OnOrBefore = 0;  //on or before the end statement date
        public const Int16 Sect_OutStand = 1;    //outstanding transactions
        public const Int16 Sect_AfterEnd = 2;    //after the end statement date
        public const Int16 Sect_OldGL = 3;       //transactions pre 11000.000 for date posted filter

        /// <summary>
        /// Entry codes; only Entry_Bank and Entry_Adj get a heading of their own, while Entry_DpWd
        /// and Entry_BookBal take their total label from the account and section codes.
        /// </summary>
        public const Int16 Entry_DpWd = 0;       //deposits/withdrawals recorded in the book balance
        public const Int16 Entry_BookBal = 1;    //book balance that's not recorded by the deposits/withdrawals
        public const Int16 Entry_Bank = 2;       //bank side transactions that need to be recorded
        public const Int16 Entry_Adj = 3;        //statement (G/L) adjustments

        public const Int16 Type_DrAmt = 0;       // Debit
        public const Int16 Type_CrAmt = 1;       // Credit

        private int m_lId;
        private int m_lAcctId;
        private DateTime? m_dtStatEnd;
        private DateTime? m_dtPosted;
        private DateTime? m_dtLastRC;
        private DateTime? m_dtBookBal;
        private bool m_bPosted;
        private int m_lVersion;

        private Money m_dAmount;
        private string m_sBrSummComment;
        private int m_lSortedBrId;
        private int m_lCurrId;
        private Money m_dBalFwd;

        /// <summary>
        /// Set by callers; the viewer reads RunningBal.Amount to fill the balance row that closes a
        /// general ledger book-balance group.
        /// </summary>
        private Money m_dRunningBal;

        //Group Headers
        private Int16 m_nAcctType;
        private Int16 m_nSectionType;
        private Int16 m_nEntryType;
        private Int16 m_nAmtType;
        private Int16 m_nAsterisk1;
        private Int16 m_nAsterisk2;
        private Int16 m_nAsterisk3;
        /// <summary>
        /// Backs IsGroupHeaderOnly; it is false for a new row until a caller sets it.
        /// </summary>
        private bool m_headerRow;

        #region Constructor

        /// <summary>
        /// currencyId is both CurrId and the currency of the three zero Money values, so Amount,
        /// BalFwd and RunningBal stay zero in that currency until set. BrSummComment stays null and
        /// SortedBrId stays 0 until assigned.
        /// </summary>
        public AcctRecSummaryReportRecordBase(AcctRecSumInfoRptData acctrecsuminfoRptData, Int32 currencyId)
        {
            m_lCurrId = currencyId;

            m_lId = acctrecsuminfoRptData.Id;
            m_lAcctId = acctrecsuminfoRptData.AcctId;
            m_dtStatEnd = acctrecsuminfoRptData.StatEnd;
            m_dtPosted = acctrecsuminfoRptData.DatePosted;
            m_dtLastRC = acctrecsuminfoRptData.LastRC;
            m_dtBookBal = acctrecsuminfoRptData.BookBal;
            m_bPosted = acctrecsuminfoRptData.Posted;
            m_lVersion = acctrecsuminfoRptData.Version;

            m_dAmount = new Money(0.0, currencyId);
            m_dBalFwd = new Money(0.0, currencyId);
            m_dRunningBal = new Money(0.0, currencyId);
        }

        #endregion

        #region Properties/access methods that match those in the Bank Reconciliation report

       
        public bool IsGroupHeaderOnly
        {
            get { return m_headerRow; }
            set { m_headerRow = value; }
        }

        /// <summary>
        /// Returns true on every row, whatever IsGroupHeaderOnly holds.
        /// </summary>
        public bool IsGroupHeaderOnlyIncludeTotals
        {
            get { return true; }
        }

        public int lId
        {
            get { return m_lId; }
        }

        public int AcctId
        {
            get { return m_lAcctId; }
        }

        /// <summary>
        /// The statement period starts one day after the last reconciliation date. When there has
        /// been no reconciliation (LastRC is null), it falls back to SimplyBaseDate.BDATE.
        /// </summary>
        public DateTime? StatStart
        {
            get
            {
                if (m_dtLastRC != null)
                    return SimplyBaseDate.IncreaseDays(m_dtLastRC, 1);
                else
                    return SimplyBaseDate.BDATE;
            }
        }

        public DateTime? StatEnd
        {
            get { return m_dtStatEnd; }
        }

        public DateTime? DatePosted
        {
            get { return m_dtPosted; }
        }

        public DateTime? LastRC
        {
            get { return m_dtLastRC; }
        }

        public DateTime? BookBal
        {
            get { return m_dtBookBal; }
        }

        public bool Posted
        {
            get { return m_bPosted; }
        }

        public int Version
        {
            get { return m_lVersion; }
        }

        public Money Amount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        /// <summary>
        /// Builds a new AcctNum from the account id on each read and puts its display string into
        /// the localized "BR_ACCOUNT" pattern.
        /// </summary>
        public string AcctNameHeading
        {
            get
            {
                AcctNum acct = new AcctNum(m_lAcctId);
                return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BR_ACCOUNT"), acct.GetDisplayString());
            }
        }

        public string BrSummComment
        {
            get { return m_sBrSummComment; }
            set { m_sBrSummComment = value; }
        }

        public int CurrId
        {
            get { return m_lCurrId; }
        }

        public int SortedBrId
        {
            get { return m_lSortedBrId; }
            set { m_lSortedBrId = value; }
        }

        public Money BalFwd
        {
            get { return m_dBalFwd; }
            set { m_dBalFwd = value; }
        }

        public Money RunningBal
        {
            get { return m_dRunningBal; }
            set { m_dRunningBal = value; }
        }

        public Int16 AcctType
        {
            get { return m_nAcctType; }
            set { m_nAcctType = value; }
        }

        public string AcctTypeHeading
        {
            get
            {
                // Any code other than the two account types gives an empty heading.
                if (m_nAcctType == Acct_FinInst)
                    return St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRFINANCIAL_INSTITUTION");
                else if (m_nAcctType == Acct_GenLed)
                    return St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRGENERAL_LEDGER_ACCOUNT");

                return "";
            }
        }

        public Int16 SectionType
        {
            get { return m_nSectionType; }
            set { m_nSectionType = value; }
        }

        public virtual string SectionTypeHeading
        {
            get
            {
                // Each section heading carries the formatted statement end date. The outstanding
                // heading comes from the NET_BREC module and the others from BREC. The after-end
                // heading uses a different string key for financial institution accounts than for
                // general ledger accounts.
                if (m_nSectionType == Sect_OnOrBefore)
                    return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRTRANS_BEFORE"), ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (m_nSectionType == Sect_OutStand)
                    return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.NET_BREC, "BR_OSTD_TRANS"), ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (m_nSectionType == Sect_AfterEnd)
                    return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, (m_nAcctType == Acct_FinInst) ? "BRTRANSAFTERDATE" : "BRTRANS_AFTERDATE"),
                        ReportMiscUtil.GetReportDateFormat(StatEnd));

                return "";
            }
        }

        public virtual string SectionTypeTotalLabel
        {
            get
            {
                // The label depends on both codes. For financial institution accounts the
                // after-end label uses DatePosted, while the other two use StatEnd. General ledger
                // accounts have no outstanding label, so that pairing, Sect_OldGL and unknown
                // account codes all return an empty string.
                if (m_nAcctType == Acct_FinInst)
                {
                    if (m_nSectionType == Sect_OnOrBefore)
                        return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRENDBALANCE"),
                             ReportMiscUtil.GetReportDateFormat(StatEnd));
                    else if (m_nSectionType == Sect_OutStand)
                        return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRADJUSTED_STMT_ENDBAL"),
                             ReportMiscUtil.GetReportDateFormat(StatEnd));
                    else if (m_nSectionType == Sect_AfterEnd)
                        return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRADJUSTED_STMT_ENDBAL"), ReportMiscUtil.GetReportDateFormat(DatePosted));
                }
                else if (m_nAcctType == Acct_GenLed)
                {
                    if (m_nSectionType == Sect_OnOrBefore)
                        return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRADJUSTED_BOOK_BALANCE_ATDATE"), ReportMiscUtil.GetReportDateFormat(StatEnd));
                    else if (m_nSectionType == Sect_AfterEnd)
                        return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRADJUSTED_BOOK_BALANCE_ATDATE"), ReportMiscUtil.GetReportDateFormat(DatePosted));
                }

                return "";
            }
        }

        public Int16 EntryType
        {
            get { return m_nEntryType; }
            set { m_nEntryType = value; }
        }

        public virtual string EntryTypeHeading
        {
            get
            {
                //bank trans recorded in book balance are hidden here
                if (m_nEntryType == Entry_Bank)
                    return St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, Posted ? "BRBANKTRANS" : "BRBANK_TRANS_NOTRECORDED");
                else if (m_nEntryType == Entry_Adj)
                    return St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRADJUSTMENT_REQUIREDAST");

                return "";
            }
        }

        public virtual string EntryTypeTotalLabel
        {
            get
            {
                //bank trans recorded in book balance are hidden here                
                if (m_nEntryType == Entry_Bank)
                    return St.SimplyLanguage.Instance.GetString(St.LangModule.NET_BREC, "BRTOTBANKTRANS");
                else if (m_nEntryType == Entry_Adj)
                    return St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRADJUSTMENT_REQUIREDAST");
                else
                {
                    if (m_nAcctType == Acct_FinInst)
                    {

                        if (m_nSectionType == Sect_OnOrBefore)
                            return St.SimplyLanguage.Instance.GetString(St.LangModule.NET_BREC, "BRTOTALTRANS");
                        else if (m_nSectionType == Sect_OutStand)
                            return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRTOTAL_OSTD_TRANS"),
                                 ReportMiscUtil.GetReportDateFormat(StatEnd));
                        else if (m_nSectionType == Sect_AfterEnd)
                            return string.Format(St.SimplyLanguage.Instance.GetString(St.LangModule.BREC, "BRTOTAL_OSTD_TRANSAFTER"),
                                 ReportMiscUtil.GetReportDateFormat(StatEnd));

                    }
                    else if (m_nAcctType == Acct_GenLed)
                    {
                        return St.SimplyLanguage.Instance.GetString(St.LangModule.NET_BREC, "BRNETAMT_RECORDED");
                    }
                }

                return "";
            }
        }

        public Int16 AmtType
        {
            get { return m_nAmtType; }
            set { m_nAmtType = value; }
        }

        /// <summary>
        /// Write-only setters; readers get the display form through Asterisk1..3 instead.
        /// </summary>
        public Int16 nAsterisk1
        {
            set { m_nAsterisk1 = value; }
        }

        public Int16 nAsterisk2
        {
            set { m_nAsterisk2 = value; }
        }

        public Int16 nAsterisk3
        {
            set { m_nAsterisk3 = value; }
        }

        public string Asterisk1
        {
            get
            {
                // Example: a stored 2 (atx_2) reads as "**", a stored 1 as "*", and anything else
                // as an empty string.
                if (m_nAsterisk1 == atx_1)
                    return "*";
                else if (m_nAsterisk1 == atx_2)
                    return "**";

                return "";
            }
        }

        public string Asterisk2
        {
            get
            {
                if (m_nAsterisk2 == atx_1)
                    return "*";
                else if (m_nAsterisk2 == atx_2)
                    return "**";

                return "";
            }
        }

        public string Asterisk3
        {
            get
            {
                if (m_nAsterisk3 == atx_1)
                    return "*";
                else if (m_nAsterisk3 == atx_2)
                    return "**";

                return "";
            }
        }

        /// <summary>
        /// Returns a new zero Money in the row's currency on every read.
        /// </summary>
        public virtual Money BlankZeroCol
        {
            get { return new Money(0.0, CurrId); }
        }

        #endregion

        #region IPropValLookup Members

        /// <summary>
        /// Serves named values to the report framework through a switch on the known names. Any
        /// name not listed, such as StatStart, BookBal, Version, RunningBal or IsGroupHeaderOnly,
        /// goes to PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert instead.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "SortedBrId":
                    return SortedBrId;
                case "lId":
                    return lId;
                case "AcctId":
                    return AcctId;
                case "DatePosted":
                    return DatePosted;
                case "StatEnd":
                    return StatEnd;
                case "LastRC":
                    return LastRC;
                case "Posted":
                    return Posted;
                case "Amount":
                    return Amount;
                case "AcctNameHeading":
                    return AcctNameHeading;

                case "BrSummComment":
                    return BrSummComment;
                case "BalFwd":
                    return BalFwd;
                case "AcctType":
                    return AcctType;
                case "AcctTypeHeading":
                    return AcctTypeHeading;

                case "SectionType":
                    return SectionType;
                case "SectionTypeHeading":
                    return SectionTypeHeading;
                case "SectionTypeTotalLabel":
                    return SectionTypeTotalLabel;

                case "EntryType":
                    return EntryType;
                case "EntryTypeHeading":
                    return EntryTypeHeading;
                case "EntryTypeTotalLabel":
                    return EntryTypeTotalLabel;

                case "AmtType":
                    return AmtType;

                case "Asterisk1":
                    return Asterisk1;
                case "Asterisk2":
                    return Asterisk2;
                case "Asterisk3":
                    return Asterisk3;

                case "BlankZeroCol":
                    return BlankZeroCol;

                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
    }

    #endregion

    #region InitializedMoneySummary

    /// <summary>
    /// Money column total whose first accumulated row per run also adds the value of a second
    /// column, so the column total starts from that value rather than from zero.
    /// </summary>
    public class InitializedMoneySummary : Framework.Domain.Reports.CustomReportViewerColumns.MoneySummary
    {
        /// <summary>
        /// Must be a MoneyColumn at runtime. Accumulate casts it with "as" and reads DataValue
        /// straight away, so any other type fails on the first row.
        /// </summary>
        private Sage.Simply.DataViewerFramework.Domain.DataSummary.ISummaryValue m_InitValue;
        /// <summary>
        /// Set by PreAccumulate and cleared after the first Accumulate, so the value is added once
        /// per run.
        /// </summary>
        private bool m_first;

        public InitializedMoneySummary(int colID, Sage.Simply.DataViewerFramework.Domain.DataSummary.ISummaryValue summaryValue, Sage.Simply.DataViewerFramework.Domain.DataSummary.ISummaryValue initValue)
            : base(colID, summaryValue)
        {
            m_InitValue = initValue;
        }

        public override void PreAccumulate()
        {
            // The base reset runs first, then the flag is armed so the next row added will bring
            // in the starting value.
            base.PreAccumulate();
            m_first = true;
        }

        public override void Accumulate(object obj)
        {
            if (m_first)
            {
                // Reads the starting value from the init column for the first row only.
                Money m = (Money)(m_InitValue as Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).DataValue.DisplayValue(obj);
                // If the running total's currency differs from the starting value's currency, the
                // total is replaced by that value and so takes on its currency. Otherwise the
                // value is added to the current total.
                if (m_moneyTotal.Currency.ID != m.Currency.ID)
                {
                    m_moneyTotal = m;
                }
                else
                {
                    m_moneyTotal += m;
                }
                m_first = false;
            }
            // The row's own value is still added by the base. Example: a starting value of 100 and
            // a first-row value of 25 leave the total at 125.
            base.Accumulate(obj);
        }
    }
    
    #endregion
}

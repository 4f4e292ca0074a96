/*
 * Combines one deposit slip header row with one of its cash or cheque detail rows into a single
 * flat report record, so each detail line carries the slip's source, date, amount, bank details
 * and comment next to its own values. The constructor copies both rows once, chooses cash or
 * cheque from the cash id, and builds the detail description; after that the record only exposes
 * values. The header, bank, comment and currency strings are rebuilt from language resources and
 * the currency list on every read. GetPropertyValue lets the report framework read any property by
 * its name string.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Data;

namespace Simply.Domain.Reports.BankingReports.DepositSlipReport
{
    public class DepositSlipReportRecord : IPropValLookup
    {
        /// <summary>
        /// Initialize the report record to populate.
        /// </summary>
        /// <param name="depositslipRptData">Deposit Slip Header Report Record</param>
        /// <param name="dscashchqRptData">Cash/Cheque Detail Report Record</param>
        /// <param name="cashId">Cash id; greater than zero when the passed Cash/Cheque Detail Report Record is used for cash</param>
        public DepositSlipReportRecord(DepositSlipRptData depositslipRptData, DSCashChqRptData dscashchqRptData,int cashId)
        {
            m_lId = depositslipRptData.Id; // Book id , to fetch the detail book
            m_sSource = depositslipRptData.Source; // Source
            m_lActCurrId = depositslipRptData.CurrId; // Account Currency ID
            m_dtDate = depositslipRptData.Date; // Date
            m_dAmount = depositslipRptData.Amount; // Amount
            m_sBrchName = depositslipRptData.BrchName; // Branch Name
            m_sTranNum = depositslipRptData.TranNum; // Transit Number
            m_sAcctNum = depositslipRptData.AcctNum; // Account Number
            m_sComment = depositslipRptData.Comment; // Comment
            // A cash id of zero or less marks a cheque line; this flag chooses the description
            // format, whether a cash currency id is kept, and the isCashStr label.
            m_isCash = cashId > 0; // Flag to determine this a cash record
            m_lCashChqId = dscashchqRptData.Id; // Id for a Cash/Chq Detail
            m_dtDateChq = dscashchqRptData.Date;  // date - its for a cheque
            m_sChqNum = dscashchqRptData.ChqNum;  // Cheque Num (for cheque)
            m_lCashId = cashId; 
            if(isCash)
            {
                // A coin line is matched against the CURRCOIN label in both English and French and
                // keeps its description with no count in front.
                if (SimplyLanguage.Instance.GetString("currency", "CURRCOIN", SimplyLanguage.LANGUAGE._ENGLISH) == dscashchqRptData.Desc ||
                     SimplyLanguage.Instance.GetString("currency", "CURRCOIN", SimplyLanguage.LANGUAGE._FRENCH) == dscashchqRptData.Desc)
                {
                    m_sDesc = dscashchqRptData.Desc;
                }
                else if (dscashchqRptData.Desc.StartsWith("x"))
                {
                    // Other cash lines get the count as a prefix, and the separator is never
                    // doubled: with Count 3, "x20" becomes "3x20" here and "20" becomes "3x20" in
                    // the else branch. Desc must not be null for cash lines because StartsWith is
                    // called on it.
                    m_sDesc = dscashchqRptData.Count.ToString() + dscashchqRptData.Desc;
                }
                else
                {
                    m_sDesc = dscashchqRptData.Count.ToString() + "x" + dscashchqRptData.Desc;
                }
                // Only cash lines keep a cash currency id, and CashCurrCode and
                // CashCurrCodeSummary test it against zero.
                m_lCashCurrId = dscashchqRptData.CurrId;
            }
            else
            {
                m_sDesc = dscashchqRptData.Desc;
                // Zero makes CashCurrCode return an empty string and CashCurrCodeSummary return
                // the cheque-total label.
                m_lCashCurrId = 0;
            }

            // The detail currency is kept for both cash and cheque lines, and the foreign amount
            // is expressed in it.
            m_lCurrId = dscashchqRptData.CurrId;
            m_dAmtForgn = new Money(dscashchqRptData.AmtForgn,m_lCurrId);
            m_dAmtExch = dscashchqRptData.AmtExch;
            m_dAmtHome = dscashchqRptData.AmtHome;
        }

        public int lId
        {
            get { return m_lId; }
        }

        public string Source
        {
            get { return m_sSource; }
        }

        public string DSHeader
        {
            get //Helper function to build a strinng in format (Source, Date , Amount) to show up on DSH header
            {
                DateFormat df = new DateFormatReport();
                // The slip total uses the account currency from the header row, not the detail
                // row's currency.
                Money amount = new Money(m_dAmount, m_lActCurrId);
                string sDSHeaderFormat = SimplyLanguage.Instance.GetString("depositslip", "DSDETRPTSUBHDR");
                // The localized format receives source, report-formatted date and amount as
                // arguments 0, 1 and 2.
                return String.Format(sDSHeaderFormat, m_sSource, df.FormatDate(m_dtDate), amount.ToString(4u, true));
            }
        }

        public string BankInfo
        {
            get //Helper function to build a strinng in format (Branch, Transit, Account) to show up on DSH Bank Detail
            {
                // The three bank fields fill the placeholders of the label's format string.
                string sBankInfoFormat = SimplyLanguage.Instance.GetString("depositslip", "DSDETRPTBANKHDR");
                return String.Format(sBankInfoFormat, m_sBrchName, m_sTranNum, m_sAcctNum);
            }
        }

        public string Comment
        {
            get //Helper function to build the Deposit Slip Header comment line
            {
                // The comment follows the label directly; a null comment adds nothing, because
                // string concatenation treats null as empty.
                return SimplyLanguage.Instance.GetString("misc", "MISCCOMMENTSTR") + m_sComment;
            }
        }

        public bool isCash
        {
            get { return m_isCash; }
        }

        public string isCashStr
        {
            get
            {
                if (m_isCash)
                {
                    return SimplyLanguage.Instance.GetString("journal", "CASHSTRING");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("depositslip", "DS_WORD_CHEQUES");
                }
            }
        }

        public int CashChqId
        {
            get { return m_lCashChqId; }
        }

        public Nullable<DateTime> DateChq
        {
            get { return m_dtDateChq; }
        }

        public string ChqNum
        {
            get { return m_sChqNum; }
        }

        public string Desc
        {
            get { return m_sDesc; }
        }

        public int CashId
        {
            get { return m_lCashId; }
        }

        public string CashCurrCode
        {
            get
            {
                if (m_lCashCurrId > 0)
                {
                    return Currencies.Instance.GetCurrency(m_lCashCurrId).CurrCode;
                }
                else
                {
                    return "";
                }
            }
        }

        public string CashCurrCodeSummary
        {
            get
            {
                // The choice depends on the cash currency id, not on m_isCash, so a cash line
                // whose detail currency id is zero gets the cheque-total label.
                if (m_lCashCurrId > 0)
                {
                    return SimplyLanguage.Instance.GetString("misc", "MISCTOTAL2"); ;
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("depositslip", "DSDETRPTTOTCHQ");
                }
            }
        }


        public int CurrId
        {
            get { return m_lCurrId; }
        }
        public string CurrCode
        {
            get
            {
                if (m_lCurrId > 0)
                {
                    return Currencies.Instance.GetCurrency(m_lCurrId).CurrCode;
                }
                else
                {
                    return "";
                }
            }
        }
        public double AmtHome
        {
            get { return m_dAmtHome; }
        }
        public Money AmtForgn
        {
            get { return m_dAmtForgn; }
        }
        public double AmtExch
        {
            get { return m_dAmtExch; }
        }

        /// <summary>
        /// Maps each known property name to its getter so callers can read values by name. Names
        /// without a case go to the reflection-based handler, so a new property needs its own case
        /// here.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "lId":
                    return lId;
                case "Source":
                    return Source;
                case "DSHeader":
                    return DSHeader;
                case "BankInfo":
                    return BankInfo;
                case "Comment":
                    return Comment;
                case "isCash":
                    return isCash;
                case "isCashStr":
                    return isCashStr;
                case "CashChqId":
                    return CashChqId;
                case "DateChq":
                    return DateChq;
                case "ChqNum":
                    return ChqNum;
                case "Desc":
                    return Desc;
                case "CashId":
                    return CashId;
                case "CashCurrCode":
                    return CashCurrCode;
                case "CashCurrCodeSummary":
                    return CashCurrCodeSummary;
                case "CurrId":
                    return CurrId;
                case "CurrCode":
                    return CurrCode;
                case "AmtHome":
                    return AmtHome;
                case "AmtForgn":
                    return AmtForgn;
                case "AmtExch":
                    return AmtExch;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        int m_lId;
        string m_sSource;
        /// <summary>
        /// Currency of the header amount; only DSHeader reads it.
        /// </summary>
        int m_lActCurrId;
        Nullable<DateTime> m_dtDate;
        double m_dAmount;
        string m_sBrchName;
        string m_sTranNum;
        string m_sAcctNum;
        string m_sComment;
        bool m_isCash;
        int m_lCashChqId;
        Nullable<DateTime> m_dtDateChq;
        string m_sChqNum;
        string m_sDesc;
        int m_lCashId;
        int m_lCashCurrId;
        int m_lCurrId;
        Money m_dAmtForgn;
        double m_dAmtExch;
        double m_dAmtHome;
    }
}

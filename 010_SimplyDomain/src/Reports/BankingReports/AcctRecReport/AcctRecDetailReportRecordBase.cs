/*
 * Holds one row of the account reconciliation detail report, on top of the summary record for the
 * same account and currency. It is filled either from a detail row or from a summary journal-entry
 * row. Both constructors set the same fields and derive the fiscal year from the journal date
 * through the company instance. The read-only properties expose those fields, and JourNum and
 * Source show a localized placeholder when there is no value. GetPropertyValue lets the report
 * look values up by property name and passes any name it does not handle to the summary base.
 */
#region Using Directives

using System;
using System.Text;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

#endregion Using Directives
namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    [Serializable]
    public class AcctRecDetailReportRecordBase : AcctRecSummaryReportRecordBase
    {
        private int m_lBrTrId;
        private string m_sAddSource;
        private DateTime? m_dtJourDate;
        private int m_lJourId;
        private short m_nByModule;
        private short m_nTranType;
        private string m_sSource;
        private string m_sComment;
        private short m_nStatus;
        private short m_nSessStatus;
        /// <summary>
        /// Both constructors replace this starting value with the year the company derives from the
        /// journal date.
        /// </summary>
        private int m_fiscalYear = 1000;

        /// <summary>
        /// Copies the detail row field for field. TranType, Status and SessStat are kept as raw
        /// shorts and only cast where a property needs a typed value.
        /// </summary>
        public AcctRecDetailReportRecordBase(AcctRecSumInfoRptData acctrecsuminfoRptData, AcctRecDetRptData acctrecdetRptData, int currencyId)
            : base(acctrecsuminfoRptData, currencyId)
        {
            m_lBrTrId = acctrecdetRptData.BRTrId;
            m_sAddSource = acctrecdetRptData.AddSource;
            m_dtJourDate = acctrecdetRptData.JourDate;
            m_lJourId = acctrecdetRptData.JourId;
            m_sSource = acctrecdetRptData.Source;
            m_nByModule = acctrecdetRptData.ByModule;
            m_nTranType = acctrecdetRptData.TranType;
            m_sComment = acctrecdetRptData.Comment;
            m_nStatus = acctrecdetRptData.Status;
            m_nSessStatus = acctrecdetRptData.SessStat;

            m_fiscalYear = Company.Instance.GetFiscalYearFromDate(acctrecdetRptData.JourDate);
        }

        /// <summary>
        /// Builds a row from a summary journal entry, which has no bank transaction of its own. It
        /// uses fixed values: BrTrId 0, an empty add source, module 0 and transaction type 1. The
        /// posted date becomes the journal date, the entry name becomes the comment, and BRTrTyp
        /// fills both the status and the session status.
        /// </summary>
        public AcctRecDetailReportRecordBase(AcctRecSumInfoRptData acctrecsuminfoRptData, AcctRecSumJERptData acctrecsumJERptData, int currencyId)
            : base(acctrecsuminfoRptData, currencyId)
        {
            m_lBrTrId = 0;  // accounting record operation no
            m_sAddSource = "";
            m_dtJourDate = acctrecsumJERptData.Posted;
            m_lJourId = acctrecsumJERptData.JourId;
            m_sSource = acctrecsumJERptData.Source;
            m_nByModule = 0;    // General
            m_nTranType = 1;    // Journal Entry
            m_sComment = acctrecsumJERptData.Name;
            m_nStatus = acctrecsumJERptData.BRTrTyp;
            m_nSessStatus = acctrecsumJERptData.BRTrTyp;

            m_fiscalYear = Company.Instance.GetFiscalYearFromDate(acctrecsumJERptData.Posted);
        }

        public int BrTrId
        {
            get { return m_lBrTrId; }
        }
        public string AddSource
        {
            get { return m_sAddSource; }
        }
        public DateTime? JourDate
        {
            get { return m_dtJourDate; }
        }
        public string JourNum
        {
            get
            {
                // Only a positive journal id is formatted, so an id of 42 gives "J42". An id of 0
                // or less gives the localized placeholder.
                if (m_lJourId > 0)
                    return ("J" + m_lJourId.ToString());
                else
                    return SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID");
            }
        }
        public int JourId
        {
            get { return m_lJourId; }
        }
        /// <summary>
        /// Casts the stored short to the MODULES enumeration, so module 0 set by the journal-entry
        /// constructor maps to whichever member has value 0.
        /// </summary>
        public MODULES ByModule
        {
            get { return (MODULES)m_nByModule; }
        }
        public short TranType
        {
            get { return m_nTranType; }
        }
        public string Source
        {
            get
            {
                // An empty source is shown as the same localized placeholder that JourNum uses for
                // a missing journal id.
                if (m_sSource.Length > 0)
                    return m_sSource;
                return SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"); ;
            }
        }
        public string Comment
        {
            get { return m_sComment; }
        }
        public short nStatus
        {
            get { return m_nStatus; }
        }
        public short nSessStatus
        {
            get { return m_nSessStatus; }
        }
        public int FiscalYear
        {
            get { return m_fiscalYear; }
        }
        /// <summary>
        /// Matching uses the exact, case-sensitive property name. Names not listed here go to the
        /// summary base, including ByModule, TranType, nStatus, nSessStatus and FiscalYear.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "BrTrId":
                    return BrTrId;
                case "AddSource":
                    return AddSource;
                case "JourDate":
                    return JourDate;
                case "JourId":
                    return JourId;
                case "JourNum":
                    return JourNum;
                case "Source":
                    return Source;
                case "Comment":
                    return Comment;
                default:
                    return base.GetPropertyValue(property);
            }
        }
    }

}

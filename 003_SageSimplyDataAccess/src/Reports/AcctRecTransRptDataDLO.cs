using System;
using System.Collections.Generic;

using MySql.Data.MySqlClient;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data layer object class to call the SP for Account Reconciliation Transaction report
    /// This class is used only for generating account reconciliation transaction report.
    /// </summary>
    public class AcctRecTransRptDataDLO : TransientDLO
    {
        #region Constructor

        /// <summary>
        /// Default DLO
        /// </summary>
        public AcctRecTransRptDataDLO()
            : base()
        {

        }

        #endregion

        #region Load Methods

        /// <summary>
        /// Load all acct rec trans data of all status from the database.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="bankAcct">bank account number</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <param name="addSource">true if include additional source in string comparison</param>
        /// <param name="additionalSource">user specified additional source</param>
        /// <param name="statCleared">true if include cleared type</param>
        /// <param name="statNSF">true if include NSF type</param>
        /// <param name="statDepositErr">true if include deposit error type</param>
        /// <param name="statPaymentErr">true if include payment error type</param>
        /// <param name="statVoid">true if include voided type</param>
        /// <param name="statAdjustment">true if include adjustment type</param>
        /// <param name="statReversed">true if include reversed type</param>
        /// <param name="statUnresolved">true if include unresolved type</param>
        /// <param name="statPrevCleared">true if include previously cleared type</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int bankAcct,
            DateTime? startDate, DateTime? endDate,
            bool addSource, string additionalSource,
            bool statCleared, bool statNSF, bool statDepositErr, bool statPaymentErr,
            bool statVoid, bool statAdjustment, bool statReversed, bool statUnresolved,
            bool statPrevCleared)
        {
            // Each SQL fragment starts empty, so a filter that is not selected drops out of the
            // final query as an empty placeholder.
            string sqlQuery;
            string sqlBRAcctID;
            string sqlAdditionalSource = "";
            string sqlAcctRecStatusCriteria;
            string sqlAndCondition;
            string sqlSessionStatus = "";
            string sqlPrepOrder = "";

            // Both dates are converted to SQL text here and placed into the template as literals,
            // so the template decides how a null date is handled.
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            // The account filter is a resource template with a {0} placeholder; bankAcct is an
            // int, so formatting it can only add digits and a sign.
            sqlBRAcctID = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_BRACCTID");
            sqlBRAcctID = String.Format(sqlBRAcctID, bankAcct);

            // The additional source clause is added only when addSource is true; otherwise the
            // empty string keeps its placeholder blank.
            if (addSource == true)
            {
                // additionalSource is user text, so it is escaped with MySqlHelper.EscapeString
                // before it goes into the template. A null value is passed straight to
                // String.Format, which formats a null argument as an empty string.
                sqlAdditionalSource = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_BRADDSOURCE");
                //specify STRICT string comparison using LIKE BINARY comparison on the JED.Source column
                sqlAdditionalSource = String.Format(sqlAdditionalSource,
                    additionalSource == null ? null : MySqlHelper.EscapeString(additionalSource));
            }

            // If no status flag is set, sqlSessionStatus stays empty and the query has no status
            // restriction at all. The fallback branch in BuildBRStatusTypes is never reached from
            // here.
            if (statCleared || statNSF || statDepositErr || statPaymentErr || statVoid ||
                statAdjustment || statReversed || statUnresolved || statPrevCleared)
            {
                BuildBRStatusTypes(ref sqlSessionStatus, statCleared, statNSF, statDepositErr, statPaymentErr, statVoid,
                                   statAdjustment, statReversed, statUnresolved, statPrevCleared);
                // The AND joiner is added only when there is a status group, so an empty group
                // never leaves a dangling AND in the query.
                if (sqlSessionStatus != "")
                {
                    sqlAndCondition = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
                    sqlSessionStatus = sqlAndCondition + sqlSessionStatus;
                }
            }

            sqlPrepOrder = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_BRORDERBYID");

            // The placeholder order in this template must match the argument order below: account,
            // source, start date, end date, status, order by. Adding or reordering a fragment
            // means changing both together.
            sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BRACCTRECTRANSBYSTAT_NET");

            sqlQuery = String.Format(sqlQuery, sqlBRAcctID, sqlAdditionalSource, dateStartStr, dateEndStr, sqlSessionStatus, sqlPrepOrder);

            // LoadRange runs the query and calls CreateDHO and FillDHOFromReader once for each
            // row.
            return LoadRange(sqlQuery, operation);
        }

        /// <summary>
        /// Build multiple status type.
        /// This function is used to convert multiple status selection (from user) into the query language.
        /// </summary>
        /// <param name="sqlSessionStat">query status</param>
        /// <param name="statCleared">true if include cleared type</param>
        /// <param name="statNSF">true if include NSF type</param>
        /// <param name="statDepositErr">true if include deposit error type</param>
        /// <param name="statPaymentErr">true if include payment error type</param>
        /// <param name="statVoid">true if include voided type</param>
        /// <param name="statAdjustment">true if include adjustment type</param>
        /// <param name="statReversed">true if include reversed type</param>
        /// <param name="statUnresolved">true if include unresolved type</param>
        /// <param name="statPrevCleared">true if include previously cleared type</param>

        private void BuildBRStatusTypes(ref string sqlSessionStat, bool statCleared, bool statNSF, bool statDepositErr,
            bool statPaymentErr, bool statVoid, bool statAdjustment, bool statReversed, bool statUnresolved, bool statPrevCleared)
        {
            // Every BuildOneType call below sets sqlTemp only when its flag is true, so sqlTemp is
            // reset after each append to stop an earlier status being repeated.
            string sqlTemp = "";

            // The result is a group of OR-joined status tests, for example "(A OR B)". Each piece
            // from BuildOneType ends with the OR joiner, and the last one is removed after the
            // loop.
            if (statCleared || statNSF || statDepositErr || statPaymentErr || statVoid || statAdjustment ||
                statReversed || statUnresolved || statPrevCleared)
            {
                // The order of the calls below fixes the order of the terms in the SQL. Changing
                // it only reorders the terms, not the meaning of the OR.
                sqlSessionStat = "(";
                BuildOneType(ref sqlTemp, statCleared, (short)BankRecStatusType.bsCleared);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statNSF, (short)BankRecStatusType.bsNSF);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statDepositErr, (short)BankRecStatusType.bsDepositError);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statPaymentErr, (short)BankRecStatusType.bsPaymentError);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statVoid, (short)BankRecStatusType.bsVoided);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statAdjustment, (short)BankRecStatusType.bsAdjustment);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statReversed, (short)BankRecStatusType.bsReversed);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statUnresolved, (short)BankRecStatusType.bsUnresolved);
                sqlSessionStat = sqlSessionStat + sqlTemp;
                sqlTemp = "";
                BuildOneType(ref sqlTemp, statPrevCleared, (short)BankRecStatusType.bsPrevCleared);
                sqlSessionStat = sqlSessionStat + sqlTemp;

                // Remove the extra "OR" from string
                sqlSessionStat = sqlSessionStat.Remove(sqlSessionStat.Length - 4, 4);
                sqlSessionStat = sqlSessionStat + ")";
            }
            else
            {
                // When no flag is set, the single status -1 is used, so the group still has one
                // term for the Remove below to trim.
                sqlSessionStat = "(";
                BuildOneType(ref sqlTemp, true, -1);
                sqlSessionStat = sqlSessionStat + sqlTemp;

                // Remove the extra "OR" from string
                sqlSessionStat = sqlSessionStat.Remove(sqlSessionStat.Length - 4, 4);
                sqlSessionStat = sqlSessionStat + ")";
            }
        }

        /// <summary>
        /// Build one status type.
        /// This function is used to build a query condition for ONE status type.
        /// </summary>
        /// <param name="sqlTemp">query status</param>
        /// <param name="bBuild">true if build the status</param>
        /// <param name="statType">status type</param>
        private void BuildOneType(ref string sqlTemp, bool bBuild, short statType)
        {
            // When bBuild is false, sqlTemp is left unchanged. The caller relies on having cleared
            // it beforehand.
            if (bBuild)
            {
                sqlTemp = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_BRSESSSTATUSTYPE");
                sqlTemp = String.Format(sqlTemp, statType);

                //append "Or" at the end of the string so the query would look like this: SessStat="1" OR SessStat="2"...
                string sqlOrCondition = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");
                // Every term ends with the OR joiner. BuildBRStatusTypes strips the last 4
                // characters, so the SBL_FILTER_OR resource must stay 4 characters long.
                sqlTemp = sqlTemp + sqlOrCondition;
            }
        }
        #endregion

        #region FillDHO Overrides

        /// <summary>
        /// Fill the DHO from a database record row.
        /// </summary>
        /// <param name="record">The raw data record</param>
        /// <param name="baseDHO">the data holder object</param>
        protected override void FillDHOFromReader(System.Data.IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by position, so the order of these reads must match the select list
            // of SBL_SQLSELECT_BRACCTRECTRANSBYSTAT_NET exactly. For example, inserting a column
            // before Source would shift every later field.
            int index = 0;
            // The cast succeeds only because CreateDHO returns AcctRecTransRptDataDHO. Changing
            // one without the other throws InvalidCastException for each row.
            AcctRecTransRptDataDHO DHO = (AcctRecTransRptDataDHO)baseDHO;
            // A NULL journal date stays null. The other columns fall back to 0 or an empty string,
            // so a NULL value cannot be told apart from a real zero or an empty value.
            DHO.dtJourDate = EntityDLO.GetNullableDateTime(record, index++);
            DHO.lJourId = EntityDLO.GetInt32(record, index++, 0);
            DHO.sSource = EntityDLO.GetString(record, index++, string.Empty);
            DHO.sComment = EntityDLO.GetString(record, index++, string.Empty);
            DHO.dDr = EntityDLO.GetDouble(record, index++, 0);
            DHO.dCr = EntityDLO.GetDouble(record, index++, 0);
            DHO.nStatus = EntityDLO.GetInt16(record, index++, 0);
            DHO.nSessStat = EntityDLO.GetInt16(record, index++, 0);
            DHO.nByModule = EntityDLO.GetInt16(record, index++, 0);
            DHO.nTranType = EntityDLO.GetInt16(record, index++, 0);
            DHO.sAddSource = EntityDLO.GetString(record, index++, string.Empty);
            DHO.lCurrId = EntityDLO.GetInt32(record, index++, 0);
        }

        #endregion

        #region CreateDHO Overrides

        /// <summary>
        /// Create an instance of the DHO.
        /// </summary>
        /// <returns>The DHO</returns>
        protected override TransientDHO CreateDHO()
        {
            return new AcctRecTransRptDataDHO();
        }

        #endregion

    }

    #region DHO

    /// <summary>
    /// This class is the base DHO containing properties and their values received from data store 
    /// </summary>
    [Serializable]
    public class AcctRecDetRptDataDHO : TransientDHO
    {
        /// <summary>
        /// To name the property to this attribute.
        /// </summary>
        private int m_lBRTrId;
        private int m_lBRSumId;
        private int m_lAcctId;
        private short m_nStatus;
        private short m_nSessStat;
        private short m_nByModule;
        private string m_sAddSource;
        private short m_nTranType;
        private string m_sComment;
        private DateTime? m_dtJourDate;
        private double m_dDr;
        private double m_dCr;
        private int m_lJourId;
        private string m_sSource;
        private int m_lPostId;

        /// <summary>
        /// Set/Get the value of the BR trans ID
        /// </summary>
        public int lBRTrId
        {
            get { return m_lBRTrId; }
            set { m_lBRTrId = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR summer ID
        /// </summary>
        public int lBRSumId
        {
            get { return m_lBRSumId; }
            set { m_lBRSumId = value; }
        }
        /// <summary>
        /// Set/Get the value of the account ID
        /// </summary>
        public int lAcctId
        {
            get { return m_lAcctId; }
            set { m_lAcctId = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR trans status
        /// </summary>
        public short nStatus
        {
            get { return m_nStatus; }
            set { m_nStatus = value; }
        }
        /// <summary>
        /// Set /Get th evalue of the BR session status
        /// </summary>
        public short nSessStat
        {
            get { return m_nSessStat; }
            set { m_nSessStat = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR by module
        /// </summary>
        public short nByModule
        {
            get { return m_nByModule; }
            set { m_nByModule = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR additional source
        /// </summary>
        public string sAddSource
        {
            get { return m_sAddSource; }
            set { m_sAddSource = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR trans type
        /// </summary>
        public short nTranType
        {
            get { return m_nTranType; }
            set { m_nTranType = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR trans comment
        /// </summary>
        public string sComment
        {
            get { return m_sComment; }
            set { m_sComment = value; }
        }
        /// <summary>
        /// Set/Get the value of the journal post date
        /// </summary>
        public DateTime? dtJourDate
        {
            get { return m_dtJourDate; }
            set { m_dtJourDate = value; }
        }
        /// <summary>
        /// Set/Get the value of the journal debit
        /// </summary>
        public double dDr
        {
            get { return m_dDr; }
            set { m_dDr = value; }
        }
        /// <summary>
        /// Set/Get the value of the journal credit
        /// </summary>
        public double dCr
        {
            get { return m_dCr; }
            set { m_dCr = value; }
        }
        /// <summary>
        /// Set/Get the value of the journal ID
        /// </summary>
        public int lJourId
        {
            get { return m_lJourId; }
            set { m_lJourId = value; }
        }
        /// <summary>
        /// Set/Get the value of the journal source
        /// </summary>
        public string sSource
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }
        /// <summary>
        /// Set/Get the value of the post ID
        /// </summary>
        public int lPostId
        {
            get { return m_lPostId; }
            set { m_lPostId = value; }
        }

        /// <summary>
        /// Equals function override
        /// </summary>
        /// <param name="o">Object to compare</param>
        /// <returns>true if objects are the same</returns>
        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (object.ReferenceEquals(this, o)) return true;
            if (this.GetType() != o.GetType()) return false;
            AcctRecDetRptDataDHO other = (AcctRecDetRptDataDHO)o;

            // m_lBRTrId is not compared, so two rows that differ only in the BR trans ID count as
            // equal.
            if ((this.m_lBRSumId == other.m_lBRSumId) &&
                (this.m_lAcctId == other.m_lAcctId) &&
                (this.m_nStatus == other.m_nStatus) &&
                (this.m_nSessStat == other.m_nSessStat) &&
                (this.m_nByModule == other.m_nByModule) &&
                (this.m_sAddSource == other.m_sAddSource) &&
                (this.m_nTranType == other.m_nTranType) &&
                (this.m_sComment == other.m_sComment) &&
                (this.m_dtJourDate == other.m_dtJourDate) &&
                (this.m_dDr == other.m_dDr) &&
                (this.m_dCr == other.m_dCr) &&
                (this.m_lJourId == other.m_lJourId) &&
                (this.m_sSource == other.m_sSource) &&
                (this.m_lPostId == other.m_lPostId))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Get hash code override
        /// </summary>
        /// <returns>the hash code</returns>
        public override int GetHashCode()
        {
            // GetHashCode is left to the base class, while Equals compares field values.
            return base.GetHashCode();
        }
    }

    #endregion

}

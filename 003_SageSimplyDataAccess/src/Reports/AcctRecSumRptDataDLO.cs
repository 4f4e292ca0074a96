using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data layer object class to call the SP for Account Reconciliation Summary report
    /// </summary>
    public class AcctRecSumRptDataDLO : AcctRecSumDetRptDataDLOBase
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AcctRecSumRptDataDLO()
        {

        }
        #endregion

        #region Load Methods
        /// <summary>
        /// Load all post reconcil acct rec trans data of all status from the database.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="acctNum">bank account number</param>
        /// <param name="brSummId">bank rec summary session id</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> LoadAccountRecTrPostReconTrans(DbOperationContext operation, int acctNum, int brSummId,
            DateTime? startDate, DateTime? endDate)
        {
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BR_POSTRECONTRANS");
            // This template takes no select list from GetSelectFields. Its placeholders are the
            // account, the two dates and the summary ID, in that order.
            sqlQuery = String.Format(sqlQuery, acctNum,
                dateStartStr, dateEndStr, brSummId);
            return LoadRange(sqlQuery, operation);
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
            // The four columns are read by position and must match the order of the select list.
            int index = 0;
            AcctRecSumRptDataDHO DHO = (AcctRecSumRptDataDHO)baseDHO;
            DHO.dDebits = EntityDLO.GetDouble(record, index++, 0);
            DHO.dCredits = EntityDLO.GetDouble(record, index++, 0);
            // The post-rec flags are read with GetInt64 and no null default, so these columns must
            // be integer and non-NULL. A NULL here throws instead of falling back like the
            // EntityDLO reads.
            DHO.bDrPostRec = record.GetInt64(index++) != 0;
            DHO.bCrPostRec = record.GetInt64(index++) != 0;
        }

        #endregion

        #region CreateDHO Overrides

        /// <summary>
        /// Create an instance of the DHO.
        /// </summary>
        /// <returns>The DHO</returns>
        protected override TransientDHO CreateDHO()
        {
            return new AcctRecSumRptDataDHO();
        }

        #endregion

        #region Load Methods
        /// <summary>
        /// Returns select fields for query with session id brSummId
        /// </summary>
        /// <param name="brSummId">br Summ Id</param>
        /// <returns>Returns select fields for query with session id brSummId</returns>
        protected override string GetSelectFields(int brSummId)
        {
            string sqlPostRec = DALResourceManager.GetSQLString("NET_sbl_sql","SQL_SQLSELECT_BRTRANSUMFIELDS");
            // The summary field list embeds brSummId, so the flag columns are computed for that
            // one session.
            return String.Format(sqlPostRec, brSummId);
        }
        #endregion
    }

    #region DHO

    /// <summary>
    /// This class is the base DHO containing properties and their values received from data store 
    /// </summary>
    [Serializable]
    public class AcctRecSumRptDataDHO : TransientDHO
    {
        /// <summary>
        /// To name the property to this attribute.
        /// </summary>
        private double m_dDebits;
        private double m_dCredits;
        private bool m_bDrPostRec;
        private bool m_bCrPostRec;

        /// <summary>
        /// Set/Get the value of the debits
        /// </summary>
        public double dDebits
        {
            get { return m_dDebits; }
            set { m_dDebits = value; }
        }
        /// <summary>
        /// Set/Get the value of the credits
        /// </summary>
        public double dCredits
        {
            get { return m_dCredits; }
            set { m_dCredits = value; }
        }
        /// <summary>
        /// Set/Get the value of the debit post rec
        /// </summary>
        public bool bDrPostRec
        {
            get { return m_bDrPostRec; }
            set { m_bDrPostRec = value; }
        }
        /// <summary>
        /// Set/Get the value of the credit post rec
        /// </summary>
        public bool bCrPostRec
        {
            get { return m_bCrPostRec; }
            set { m_bCrPostRec = value; }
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
            AcctRecSumRptDataDHO other = (AcctRecSumRptDataDHO)o;

            if ((this.m_dDebits == other.m_dDebits) &&
                (this.m_dCredits == other.m_dCredits) &&
                (this.m_bDrPostRec == other.m_bDrPostRec) &&
                (this.m_bCrPostRec == other.m_bCrPostRec))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// GetHashCode function override
        /// </summary>
        /// <returns>the hash code</returns>
        public override int GetHashCode()
        {
            // The hash code comes from the base class, while Equals compares field values.
            return base.GetHashCode();
        }
    }

    #endregion
}

using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data layer object class to call the SP for Account Reconciliation Summary journal info report
    /// This DLO returns journal info for a given bank rec summary id.
    /// </summary>
    public class AcctRecSumJERptDataDLO : TransientDLO
    {
        #region Constructor

        /// <summary>
        /// Default DLO
        /// </summary>
        public AcctRecSumJERptDataDLO()
            : base()
        {

        }

        #endregion

        #region Load Methods

        /// <summary>
        /// Load the journal report data
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="brSummId">bank reconciliation summary id</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int brSummId)
        {
            // The only placeholder is the summary ID, and it is an int, so the formatted query
            // contains only digits there.
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SQL_SQLSELECT_BRSUMMJEBYBRID");
            sqlQuery = String.Format(sqlQuery, brSummId);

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
            // The read order must match the column order of SQL_SQLSELECT_BRSUMMJEBYBRID: amount,
            // posted date, source, comment, journal ID, BR type, name.
            int index = 0;
            AcctRecSumJERptDataDHO DHO = (AcctRecSumJERptDataDHO)baseDHO;
            DHO.dAmt = EntityDLO.GetDouble(record, index++, 0);
            DHO.dtPosted = EntityDLO.GetNullableDateTime(record, index++);
            DHO.sSource = EntityDLO.GetString(record, index++, string.Empty);
            DHO.sComment = EntityDLO.GetString(record, index++, string.Empty);
            DHO.lJourId = EntityDLO.GetInt32(record, index++, 0);
            DHO.nBRTrTyp = EntityDLO.GetInt16(record, index++, 0);
            DHO.sName = EntityDLO.GetString(record, index++, string.Empty);
        }

        #endregion

        #region CreateDHO Overrides

        /// <summary>
        /// Create an instance of the DHO.
        /// </summary>
        /// <returns>The DHO</returns>
        protected override TransientDHO CreateDHO()
        {
            return new AcctRecSumJERptDataDHO();
        }

        #endregion

    }

    #region DHO

    /// <summary>
    /// This class is the base DHO containing properties and their values received from data store 
    /// </summary>
    [Serializable]
    public class AcctRecSumJERptDataDHO : TransientDHO
    {
        /// <summary>
        /// To name the property to this attribute.
        /// </summary>
        private double m_dAmt;
        private DateTime? m_dtPosted;
        private string m_sSource;
        private string m_sComment;
        private int m_lJourId;
        private short m_nBRTrTyp;
        private string m_sName;
        /// <summary>
        /// Set/Get the value of the post amount
        /// </summary>
        public double dAmt
        {
            get { return m_dAmt; }
            set { m_dAmt = value; }
        }
        /// <summary>
        /// Set/Get the value of the post date
        /// </summary>
        public DateTime? dtPosted
        {
            get { return m_dtPosted; }
            set { m_dtPosted = value; }
        }
        /// <summary>
        /// Set/Get the value of the post source
        /// </summary>
        public string sSource
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }
        /// <summary>
        /// Set/Get the value of the post comment
        /// </summary>
        public string sComment
        {
            get { return m_sComment; }
            set { m_sComment = value; }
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
        /// Set/Get the value of the BR trans status
        /// </summary>
        public short nBRTrTyp
        {
            get { return m_nBRTrTyp; }
            set { m_nBRTrTyp = value; }
        }
        /// <summary>
        /// Set/Get the value of the post name
        /// </summary>
        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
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
            AcctRecSumJERptDataDHO other = (AcctRecSumJERptDataDHO)o;

            if ((this.m_dAmt == other.m_dAmt) &&
                (this.m_dtPosted == other.m_dtPosted) &&
                (this.m_sSource == other.m_sSource) &&
                (this.m_sComment == other.m_sComment) &&
                (this.m_lJourId == other.m_lJourId) &&
                (this.m_nBRTrTyp == other.m_nBRTrTyp) &&
                (this.m_sName == other.m_sName))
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
            // The hash code comes from the base class, while Equals compares field values.
            return base.GetHashCode();
        }
    }

    #endregion
}

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    ///     Summary description for AcctDeptForReportHistDHO.
    /// </summary>    
    public class AcctDeptForReportHistDHO : TransientDHO
    {        
        private int m_lAcctIntId;
        /// <summary>
        /// (Inventory & Invoices Input)/MB account that's associated with inventory department, for example
        /// Remember internal id save to database
        /// </summary>
        public int lAcctIntId
        {
            get { return m_lAcctIntId; }
            set { m_lAcctIntId = value; }
        }

        private int m_lDeptIntId;
        /// <summary>
        /// Inventory department, for example
        /// Remember internal id save to database
        /// </summary>
        public int lDeptIntId
        {
            get { return m_lDeptIntId; }
            set { m_lDeptIntId = value; }
        }

        // When was this item last modified/added
        private DateTime? m_dtASDate;
        public DateTime? dtASDate
        {
            get { return m_dtASDate; }
            set { m_dtASDate = value; }
        }

        // What time was this item last modified.
        private DateTime? m_tmASTime;
        public DateTime? tmASTime
        {
            get { return m_tmASTime; }
            set { m_tmASTime = value; }
        }

        // Who modified this data item last.
        private string m_sASUserId = String.Empty;
        public string sASUserId
        {
            get { return m_sASUserId; }
            set { m_sASUserId = value; }
        }

        // On site basis, corresponding to centralized multi site organization id
        private string m_sASOrgId = String.Empty;
        public string sASOrgId
        {
            get { return m_sASOrgId; }
            set { m_sASOrgId = value; }
        }

        private double m_dYts;
        /// <summary>
        /// Local amount year to date
        /// </summary>
        public double dYts
        {
            get { return m_dYts; }
            set { m_dYts = value; }
        }

        private double m_dForYts;
        /// <summary>
        /// Source amount year to date
        /// </summary>
        public double dForYts
        {
            get { return m_dForYts; }
            set { m_dForYts = value; }
        }

        private bool m_bUsed;
        /// <summary>
        /// switch that indicate whether memory is associated with department or account
        /// </summary>
        public bool bUsed
        {
            get { return m_bUsed; }
            set { m_bUsed = value; }
        }

        /// <summary>
        /// overwrite the base Equals function
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // is the reference same
            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }

            // is the incoming object not of the same type
            if (GetType() != o.GetType())
            {
                return false;
            }

            //compare self definition fileds
            AcctDeptForReportHistDHO theOther = (AcctDeptForReportHistDHO)o;
            // Value equality compares every stored field, including audit stamps; the double
            // amounts are compared exactly with no tolerance.
            if ((m_lAcctIntId != theOther.m_lAcctIntId) || (m_lDeptIntId != theOther.m_lDeptIntId) ||
                (m_dtASDate != theOther.m_dtASDate) || (m_tmASTime != theOther.m_tmASTime) ||
                    (m_sASUserId != theOther.m_sASUserId) || (m_sASOrgId != theOther.m_sASOrgId) ||
                (m_dYts != theOther.m_dYts) || (m_dForYts != theOther.m_dForYts) ||
                (m_bUsed != theOther.m_bUsed))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// overwrite the GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The hash code comes from the base class and ignores the fields compared in Equals,
            // so two instances that are equal may not hash alike.
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Summary description for AcctDeptForReportHistDLO.
    /// </summary>
    public class AcctDeptForReportHistDLO : TransientDLO
    {
        public AcctDeptForReportHistDLO()
        {
        }

        /// <summary>
        /// Load all the change account departments by given account and history index
        /// </summary>
        /// <param name="operation">DB open type, readLocked maybe</param>
        /// <param name="acctId">given account id</param>
        /// <param name="histSet">history set</param>
        /// <returns>list of account department record</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int acctId, int histSet)
        {
            //get sql string
            string strSelectSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ACCTDEPTREL_HIST");
            // The numeric ids are formatted straight into the SQL text; placeholder {0} is the
            // account and {1} is the history set.
            strSelectSQL = string.Format(strSelectSQL, acctId, histSet);

            return LoadRange(strSelectSQL, operation);
        }

        /// <summary>
        /// overwrite the FillDHOFromReader to fetch all the fields of account department from reader
        /// </summary>
        /// <param name="record">DB reader record</param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by position, so this order must match the column order of the
            // SELECT statement in the resource.
            int i = 0;

            AcctDeptForReportHistDHO theDHO = (AcctDeptForReportHistDHO)baseDHO;

            theDHO.lAcctIntId = EntityDLO.GetInt32(record, i++, 0);
            theDHO.lDeptIntId = EntityDLO.GetInt32(record, i++, 0);
            theDHO.dtASDate = EntityDLO.GetNullableDateTime(record, i++);
            // The column after the date is skipped, so tmASTime is never filled by this loader and
            // stays null.
            ++i;
            theDHO.sASUserId = EntityDLO.GetString(record, i++, string.Empty);
            theDHO.sASOrgId = EntityDLO.GetString(record, i++, string.Empty);
            theDHO.dYts = EntityDLO.GetDouble(record, i++, 0);
            theDHO.dForYts = EntityDLO.GetDouble(record, i++, 0);
            // The flag is stored as a byte column and read as a boolean, defaulting to false.
            theDHO.bUsed = EntityDLO.GetBooleanByte(record, i++, false);
        }

        /// <summary>
        /// Create a new instance of the relative DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new AcctDeptForReportHistDHO();
        }
    }
}

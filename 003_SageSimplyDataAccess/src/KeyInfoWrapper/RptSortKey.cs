using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Data access key for the record retrieval of Report sort information table.
    /// </summary>
    public class RptSortKey : ICustomKey
    {
        /// <summary>
        /// Readonly parts, so a key's hash cannot change while it sits in a hashed collection.
        /// </summary>
        readonly int m_userId;
        readonly int m_reportId;
        readonly int m_rptOptId;

        /// <summary>
        /// All parts stay zero.
        /// </summary>
        public RptSortKey()
        {
        }
        /// <summary>
        /// Constructor With UserId, ReportId and ReportOptionsID take parameter values and create a key 
        /// </summary> 
        /// <summary>
        /// Overloaded Constructor to initialize the Private 
        /// variables that will be used in the Properties and 
        /// Get/Set Method
        /// </summary>
        /// <param name="userId">User ID that corresponds to the 
        /// record retrieval key data member</param>
        /// <param name="reportId">Report Id that matches with the 
        /// record retrieval key data member</param>        
        /// <param name="reportOptionsID">Report Options ID that 
        /// matches with the record retrieval key data member</param>
        public RptSortKey(int userId, int reportId, int reportOptionsID)
        {
            // The reportOptionsID argument is stored as the third key part and comes back as
            // ReportOptionsID.
            m_userId = userId;
            m_reportId = reportId;
            m_rptOptId = reportOptionsID;

        }
        /// <summary>
        /// Returns the value of UserId of the key.
        /// </summary>
        public int UserId
        {
            [DebuggerStepThrough]
            get
            {
                return m_userId;
            }
        }
        /// <summary>
        /// Returns the value of ReportId of the key
        /// </summary>
        public int ReportId
        {
            [DebuggerStepThrough]
            get
            {
                return m_reportId;
            }
        }

        /// <summary>
        /// Returns the value of ReportOptionsID of the key
        /// </summary>
        public int ReportOptionsID
        {
            [DebuggerStepThrough]
            get
            {
                return m_rptOptId;
            }
        }
        /// <summary>
        /// The sum of three int values is order-blind: (1,2,3) and (3,2,1) both hash to 6. Equals
        /// still compares each part separately.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_userId.GetHashCode() + m_reportId.GetHashCode() + m_rptOptId.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached once obj is a non-null RptSortKey of exactly this run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            RptSortKey key = (RptSortKey)obj;
            // UserId, ReportId and ReportOptionsID must all match for two keys to be equal.
            if ((!m_userId.Equals(key.m_userId)) || (!m_reportId.Equals(key.m_reportId)) || (!m_rptOptId.Equals(key.m_rptOptId)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging. The angle brackets keep zero values visible.
            return String.Format("UserId: <{0}> ReportId: <{1}> ReportOptionsID: <{2}> ", m_userId.ToString(), m_reportId.ToString(), m_rptOptId.ToString());
        }

        public static bool operator ==(RptSortKey key1, RptSortKey key2)
        {
            // The cast to object forces a reference null check. Without it this operator would
            // call itself and recurse.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(RptSortKey key1, RptSortKey key2)
        {
            return !(key1 == key2);
        }
        #region ICustomKey Members

        /// <summary>
        /// Kept in step with the three parameters that CreateDbParametersForKey returns.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 3; }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // Unnamed parameters bind by position, so the order UserId, ReportId, ReportOptionsID
            // must follow the key column order.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { 
                                                                (DbManager.Instance.CreateParameter(string.Empty, UserId, DbType.Int32)) 
                                                                , (DbManager.Instance.CreateParameter(string.Empty, ReportId, DbType.Int32)) 
                                                                , (DbManager.Instance.CreateParameter(string.Empty, ReportOptionsID, DbType.Int32)) };
            return idbDataArray;
        }

        #endregion
    }
}

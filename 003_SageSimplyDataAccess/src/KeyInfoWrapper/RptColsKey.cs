using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key of four columns for a saved report column setting, compared by value. The fields are
    /// readonly, so the hash never changes.
    /// </summary>
    public class RptColsKey : ICustomKey
    {
        /// <summary>
        /// Leaves every column at zero.
        /// </summary>
        public RptColsKey()
        {
        }

        /// <summary>
        /// The last argument is stored as the column id and is exposed as ID.
        /// </summary>
        public RptColsKey(int reportOptionsID, int userId, int reportId, int id)
        {
            m_rptOptId = reportOptionsID;
            m_userId = userId;
            m_reportId = reportId;
            m_colId = id;
        }

        public int ReportOptionsID
        {
            [DebuggerStepThrough]
            get
            {
                return m_rptOptId;
            }
        }

        public int UserId
        {
            [DebuggerStepThrough]
            get
            {
                return m_userId;
            }
        }

        public int ReportId
        {
            [DebuggerStepThrough]
            get
            {
                return m_reportId;
            }
        }

        public int ID
        {
            [DebuggerStepThrough]
            get
            {
                return m_colId;
            }
        }

        private readonly int m_rptOptId;
        private readonly int m_userId;
        private readonly int m_reportId;
        private readonly int m_colId;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Summed hashes collide whenever values move between columns, for example (1,2,3,4)
            // and (4,3,2,1) both give 10. Equals still separates them.
            return m_rptOptId.GetHashCode() + m_userId.GetHashCode() + m_reportId.GetHashCode() + m_colId.GetHashCode();
        }

        /// <summary>
        /// Override the Equals method here
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (Object.ReferenceEquals(obj, null))
            {
                return false;
            }

            // If passed object is the same instance then return true.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // If passed object is not of the same type then return false
            if (GetType() != obj.GetType())
            {
                return false;
            }

            // Ok, now we safe to cast and compare two objects
            RptColsKey key = (RptColsKey)obj;

            // All four columns must match, in step with GetHashCode.
            if (!m_rptOptId.Equals(key.m_rptOptId) || !m_userId.Equals(key.m_userId) || !m_reportId.Equals(key.m_reportId) || !m_colId.Equals(key.m_colId))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Override the ToString method here
        /// </summary>
        public override string ToString()
        {
            return string.Format("ReportOptionsID: <{0}> UserId: <{1}> ReportId: <{2}> ID: <{3}> ", m_rptOptId.ToString(), m_userId.ToString(), m_reportId.ToString(), m_colId.ToString());
        }

        /// <summary>
        /// A null left side is equal only to null, so (null == null) is true.
        /// </summary>
        public static bool operator ==(RptColsKey key1, RptColsKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                return Object.ReferenceEquals(key2, null);
            }

            return key1.Equals(key2);
        }

        public static bool operator !=(RptColsKey key1, RptColsKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get
            {
                // Must equal the number of parameters built below.
                return 4;
            }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            IDbDataParameter[] retVal;
            // Unnamed parameters bind by position, all as Int32: report options id, user id,
            // report id, then column id. This order differs from RptFltrKey.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, ReportOptionsID, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, UserId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, ReportId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, ID, DbType.Int32),
            };

            return retVal;
        }

        #endregion
    }
}

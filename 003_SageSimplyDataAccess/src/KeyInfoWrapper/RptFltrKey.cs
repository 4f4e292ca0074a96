using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key of three columns for a saved report filter, compared by value. The fields are readonly,
    /// so the hash never changes.
    /// </summary>
    public class RptFltrKey : ICustomKey
    {
        /// <summary>
        /// Leaves every column at zero.
        /// </summary>
        public RptFltrKey()
        {
        }

        /// <summary>
        /// The argument order here, user, report, then options, is the order the parameters are
        /// sent in.
        /// </summary>
        public RptFltrKey(int userId, int reportId, int reportOptionsID)
        {
            m_userId = userId;
            m_reportId = reportId;
            m_rptOptId = reportOptionsID;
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

        public int ReportOptionsID
        {
            [DebuggerStepThrough]
            get
            {
                return m_rptOptId;
            }
        }

        private readonly int m_userId;
        private readonly int m_reportId;
        private readonly int m_rptOptId;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Summed hashes collide, for example (1,2,3) and (3,2,1) both give 6. Equals still
            // separates them.
            return m_userId.GetHashCode() + m_reportId.GetHashCode() + m_rptOptId.GetHashCode();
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
            RptFltrKey key = (RptFltrKey)obj;

            // All three columns must match, in step with GetHashCode.
            if (!m_userId.Equals(key.m_userId) || !m_reportId.Equals(key.m_reportId) || !m_rptOptId.Equals(key.m_rptOptId))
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
            return string.Format("UserId: <{0}> ReportId: <{1}> ReportOptionsID: <{2}> ", m_userId.ToString(), m_reportId.ToString(), m_rptOptId.ToString());
        }

        /// <summary>
        /// A null left side is equal only to null, so (null == null) is true.
        /// </summary>
        public static bool operator ==(RptFltrKey key1, RptFltrKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                return Object.ReferenceEquals(key2, null);
            }

            return key1.Equals(key2);
        }

        public static bool operator !=(RptFltrKey key1, RptFltrKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get
            {
                // Must equal the number of parameters built below.
                return 3;
            }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            IDbDataParameter[] retVal;
            // Unnamed parameters bind by position: user id, report id, then report options id, all
            // as Int32.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, UserId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, ReportId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, ReportOptionsID, DbType.Int32),
            };

            return retVal;
        }

        #endregion
    }
}

using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key of three columns for a saved report format, compared by value. The fields are readonly,
    /// so the hash never changes.
    /// </summary>
    public class RptFrmtKey : ICustomKey
    {
        /// <summary>
        /// Leaves every column at zero.
        /// </summary>
        public RptFrmtKey()
        {
        }

        public RptFrmtKey(int compId, int reportOptionsID, int reportID)
        {
            m_compId = compId;
            m_rptOptId = reportOptionsID;
            m_reportId = reportID;
        }

        public int CompId
        {
            [DebuggerStepThrough]
            get
            {
                return m_compId;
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

        public int ReportID
        {
            [DebuggerStepThrough]
            get
            {
                return m_reportId;
            }
        }

        private readonly int m_compId;
        private readonly int m_rptOptId;
        private readonly int m_reportId;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Summed hashes collide, for example (1,2,3) and (3,2,1) both give 6. Equals still
            // separates them.
            return m_compId.GetHashCode() + m_rptOptId.GetHashCode() + m_reportId.GetHashCode();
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
            RptFrmtKey key = (RptFrmtKey)obj;

            // All three columns must match, in step with GetHashCode.
            if (!m_compId.Equals(key.m_compId) || !m_rptOptId.Equals(key.m_rptOptId) || !m_reportId.Equals(key.m_reportId))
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
            return string.Format("CompId: <{0}> ReportOptionsID: <{1}> ReportID: <{2}> ", m_compId.ToString(), m_rptOptId.ToString(), m_reportId.ToString());
        }

        /// <summary>
        /// A null left side is equal only to null, so (null == null) is true.
        /// </summary>
        public static bool operator ==(RptFrmtKey key1, RptFrmtKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                return Object.ReferenceEquals(key2, null);
            }

            return key1.Equals(key2);
        }

        public static bool operator !=(RptFrmtKey key1, RptFrmtKey key2)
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
            // Unnamed parameters bind by position: comp id, report options id, then report id, all
            // as Int32.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, CompId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, ReportOptionsID, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, ReportID, DbType.Int32),
            };

            return retVal;
        }

        #endregion
    }
}

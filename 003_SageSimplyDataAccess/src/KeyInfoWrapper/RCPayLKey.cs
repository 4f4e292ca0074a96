using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key of two columns for a recurring payment line, compared by value. The fields are readonly,
    /// so the hash never changes.
    /// </summary>
    public class RCPayLKey : ICustomKey
    {
        /// <summary>
        /// Leaves both columns at zero.
        /// </summary>
        public RCPayLKey()
        {
        }

        public RCPayLKey(int rCPayId, Int16 lineNum)
        {
            m_rCPayId = rCPayId;
            m_lineNum = lineNum;
        }

        public int RCPayId
        {
            [DebuggerStepThrough]
            get
            {
                return m_rCPayId;
            }
        }

        public Int16 LineNum
        {
            [DebuggerStepThrough]
            get
            {
                return m_lineNum;
            }
        }

        private readonly int m_rCPayId;
        private readonly Int16 m_lineNum;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Summed hashes collide, for example (5,1) and (4,2) both give 6. Equals still
            // separates them.
            return m_rCPayId.GetHashCode() + m_lineNum.GetHashCode();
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
            RCPayLKey key = (RCPayLKey)obj;

            // Both columns must match, in step with GetHashCode.
            if (!m_rCPayId.Equals(key.m_rCPayId) || !m_lineNum.Equals(key.m_lineNum))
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
            return string.Format("RCPayId: <{0}> LineNum: <{1}> ", m_rCPayId.ToString(), m_lineNum.ToString());
        }

        /// <summary>
        /// A null left side equals only a null right side, so (null == null) is true.
        /// </summary>
        public static bool operator ==(RCPayLKey key1, RCPayLKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                return Object.ReferenceEquals(key2, null);
            }

            return key1.Equals(key2);
        }

        public static bool operator !=(RCPayLKey key1, RCPayLKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get
            {
                // Must equal the number of parameters built below.
                return 2;
            }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            IDbDataParameter[] retVal;
            // Unnamed parameters bind by position: the id as Int32, then the line number as Int16.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, RCPayId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, LineNum, DbType.Int16),
            };

            return retVal;
        }

        #endregion
    }
}

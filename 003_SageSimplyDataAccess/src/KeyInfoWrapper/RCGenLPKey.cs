using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key of three columns for a recurring general line, compared by value. The fields are
    /// readonly, so the hash never changes.
    /// </summary>
    public class RCGenLPKey : ICustomKey
    {
        /// <summary>
        /// Leaves every column at zero.
        /// </summary>
        public RCGenLPKey()
        {
        }

        public RCGenLPKey(int rCGenId, Int16 lineNumAc, Int16 lineNumPj)
        {
            m_rCGenId = rCGenId;
            m_lineNumAc = lineNumAc;
            m_lineNumPj = lineNumPj;
        }

        public int RCGenId
        {
            [DebuggerStepThrough]
            get
            {
                return m_rCGenId;
            }
        }

        public Int16 LineNumAc
        {
            [DebuggerStepThrough]
            get
            {
                return m_lineNumAc;
            }
        }

        public Int16 LineNumPj
        {
            [DebuggerStepThrough]
            get
            {
                return m_lineNumPj;
            }
        }

        private readonly int m_rCGenId;
        private readonly Int16 m_lineNumAc;
        private readonly Int16 m_lineNumPj;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Summed hashes collide, so the two line numbers can swap with the same hash. For
            // example (1,2,3) and (1,3,2) both give 6, and Equals still separates them.
            return m_rCGenId.GetHashCode() + m_lineNumAc.GetHashCode() + m_lineNumPj.GetHashCode();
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
            RCGenLPKey key = (RCGenLPKey)obj;

            // All three columns must match, in step with GetHashCode.
            if (!m_rCGenId.Equals(key.m_rCGenId) || !m_lineNumAc.Equals(key.m_lineNumAc) || !m_lineNumPj.Equals(key.m_lineNumPj))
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
            return string.Format("RCGenId: <{0}> LineNumAc: <{1}> LineNumPj: <{2}> ", m_rCGenId.ToString(), m_lineNumAc.ToString(), m_lineNumPj.ToString());
        }

        /// <summary>
        /// A null left side equals only a null right side, so (null == null) is true.
        /// </summary>
        public static bool operator ==(RCGenLPKey key1, RCGenLPKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                return Object.ReferenceEquals(key2, null);
            }

            return key1.Equals(key2);
        }

        public static bool operator !=(RCGenLPKey key1, RCGenLPKey key2)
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
            // Unnamed parameters bind by position: the id as Int32, then lineNumAc and lineNumPj
            // as Int16, in that order.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, RCGenId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, LineNumAc, DbType.Int16),
             DbManager.Instance.CreateParameter(string.Empty, LineNumPj, DbType.Int16),
            };

            return retVal;
        }

        #endregion
    }
}

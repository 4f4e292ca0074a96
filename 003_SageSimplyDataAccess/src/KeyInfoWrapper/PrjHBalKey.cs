using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key of two columns for a project balance history row, compared by value. The fields are
    /// readonly, so the hash never changes.
    /// </summary>
    public class PrjHBalKey : ICustomKey
    {
        /// <summary>
        /// Leaves both columns at zero.
        /// </summary>
        public PrjHBalKey()
        {
        }

        public PrjHBalKey(int projectId, Int16 histSet)
        {
            m_projId = projectId;
            m_histSet = histSet;
        }

        public int ProjectId
        {
            [DebuggerStepThrough]
            get
            {
                return m_projId;
            }
        }

        public Int16 HistSet
        {
            [DebuggerStepThrough]
            get
            {
                return m_histSet;
            }
        }

        private readonly int m_projId;
        private readonly Int16 m_histSet;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Summed hashes collide when values swap between columns, for example (5,1) and (4,2)
            // both give 6. Equals still separates them.
            return m_projId.GetHashCode() + m_histSet.GetHashCode();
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
            PrjHBalKey key = (PrjHBalKey)obj;

            // Both columns must match, in step with GetHashCode.
            if (!m_projId.Equals(key.m_projId) || !m_histSet.Equals(key.m_histSet))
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
            return string.Format("ProjectId: <{0}> HistSet: <{1}> ", m_projId.ToString(), m_histSet.ToString());
        }

        /// <summary>
        /// A null left side is equal only to null, so (null == null) is true.
        /// </summary>
        public static bool operator ==(PrjHBalKey key1, PrjHBalKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                return Object.ReferenceEquals(key2, null);
            }

            return key1.Equals(key2);
        }

        public static bool operator !=(PrjHBalKey key1, PrjHBalKey key2)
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
            // Unnamed parameters bind by position: project id as Int32, then the history set as
            // Int16.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, ProjectId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, HistSet, DbType.Int16),
            };

            return retVal;
        }

        #endregion
    }
}

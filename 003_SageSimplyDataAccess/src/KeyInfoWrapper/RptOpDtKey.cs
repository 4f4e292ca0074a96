using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Data access key for the record retrieval of Mysql optmized granular report date information table.
    /// </summary>
    public class RptOpDtKey : ICustomKey
    {
        /// <summary>
        /// Fields are readonly, so a key never changes after construction and is safe to use as a
        /// dictionary key.
        /// </summary>
        readonly int m_rptOptId;
        readonly short m_type;
        readonly int m_id;

        /// <summary>
        /// Leaves all three parts at zero. Readonly fields mean such a key stays zero for life.
        /// </summary>
        public RptOpDtKey()
        {
        }

        /// <summary>
        /// Constructor With RptOptId, Type and ID
        /// </summary>
        public RptOpDtKey(int rptOptId, short iDType, int id)
        {
            m_rptOptId = rptOptId;
            m_type = iDType;
            m_id = id;

        }
        /// <summary>
        /// Returns the value of RptOptId of the key.
        /// </summary>
        public int RptOptId
        {
            [DebuggerStepThrough]
            get
            {
                return m_rptOptId;
            }
        }
        /// <summary>
        /// Returns the value of Type of the key
        /// </summary>
        public short IDType
        {
            [DebuggerStepThrough]
            get
            {
                return m_type;
            }
        }
        /// <summary>
        /// Returns the value of ID of the key.
        /// </summary>
        public int ID
        {
            [DebuggerStepThrough]
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// Sums the part hashes, so keys that are equal always hash alike. Int32 hashes to its own
        /// value, so the sum of two ints is order-blind: parts 3 and 5 give 8 either way.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_rptOptId.GetHashCode() + m_type.GetHashCode() + m_id.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Reached only once obj is known to be non-null and of the same run-time type, so the
            // cast below cannot fail.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            RptOpDtKey key = (RptOpDtKey)obj;
            // All three parts must match. A subclass instance never equals a base instance,
            // because of the run-time type check above.
            if ((!m_rptOptId.Equals(key.m_rptOptId)) || (!m_type.Equals(key.m_type)) || (!m_id.Equals(key.m_id)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Output is for logs and debugging. Each part is wrapped in angle brackets so that
            // empty or zero parts are still visible.
            return String.Format("RptOptId: <{0}> IDType: <{1}> ID: <{2}> ", m_rptOptId.ToString(), m_type.ToString(), m_id.ToString());
        }

        public static bool operator ==(RptOpDtKey key1, RptOpDtKey key2)
        {
            // The cast to object forces a reference check. Comparing key1 with == here would call
            // this operator again and recurse forever.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(RptOpDtKey key1, RptOpDtKey key2)
        {
            return !(key1 == key2);
        }
        #region ICustomKey Members

        /// <summary>
        /// Must match the length of the array built below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 3; }
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // Parameters are unnamed, so they bind by position. The order RptOptId, IDType, ID
            // must follow the key's column order. IDType is bound as Int16 to match its short
            // field.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[]{(DbManager.Instance.CreateParameter(string.Empty, RptOptId, DbType.Int32)),(DbManager.Instance.CreateParameter(string.Empty, IDType, DbType.Int16)),(DbManager.Instance.CreateParameter(string.Empty, ID, DbType.Int32))};
            return idbDataArray;
        }

        #endregion
    }
}

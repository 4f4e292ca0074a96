/*
 * Wraps a three-part key of journal entry id, line number and company id as an immutable value for
 * the data-access framework's ICustomKey. Equality and hashing use all three fields, and the ==
 * and != operators route through Equals with null handled first. CreateDbParametersForKey turns
 * the key into three positional parameters, a count that NumberOfColumnsInKey reports.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    public class JEntCAKey : ICustomKey
    {
        /// <summary>
        /// JEntId:
        /// </summary>
        private readonly int m_jEntId;
        public int JEntId {
            [DebuggerStepThrough]
            get { return m_jEntId; }
        }

        /// <summary>
        /// LineNum:
        /// </summary>
        private readonly short m_lineNum;
        public short LineNum
        {
            [DebuggerStepThrough]
            get { return m_lineNum; }
        }

        /// <summary>
        /// CompId:
        /// </summary>
        private readonly int m_compId;
        public int CompId
        {
            [DebuggerStepThrough]
            get { return m_compId; }
        }

        /// <summary>
        /// Leaves all three fields at zero; since they are readonly, a key built this way can never
        /// take other values.
        /// </summary>
        public JEntCAKey() {}

        public JEntCAKey(int jEntId, short lineNum, int compId)
        {
            this.m_jEntId = jEntId;
            this.m_lineNum = lineNum;
            this.m_compId = compId;
        }
  
        #region Implementation of IKeyInfo

        /// <summary>
        /// Sums the three hashes, wrapping on overflow in the default unchecked context. Since an
        /// int hashes to its own value, keys that swap entry and company id, such as (5, n, 9) and
        /// (9, n, 5), share a hash, though Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return this.m_jEntId.GetHashCode() + this.m_lineNum.GetHashCode() + this.m_compId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (object.ReferenceEquals(this, obj))
                return true;

            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain JEntCAKey.
            if (GetType() != obj.GetType())
                return false;

            JEntCAKey other = (JEntCAKey) obj;

            if (!this.m_jEntId.Equals(other.m_jEntId) ||
                !this.m_lineNum.Equals(other.m_lineNum) ||
                !this.m_compId.Equals(other.m_compId))
                return false;

            return true;
		}

        public override string ToString()
        {
            return string.Format("JEntId: <{0}> LineNum: <{1}> CompId: <{2}> ", this.m_jEntId.ToString(), this.m_lineNum.ToString(), this.m_compId.ToString());
        }

        /// <summary>
        /// When key1 is null, returns true only if key2 is also null.
        /// </summary>
        public static bool operator ==(JEntCAKey key1, JEntCAKey key2)
        {
            // Casting to object compares references and keeps the check from calling this operator
            // again.
            if ((object) key1 == null)
                return (object) key2 == null;

            return key1.Equals(key2);
        }

        public static bool operator !=(JEntCAKey key1, JEntCAKey key2)
        {
            return !(key1 == key2);
        }

        #endregion

        #region Implementation of ICustomKey
        /// <summary>
        /// Must equal the length of the array returned by CreateDbParametersForKey.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 3; }
        }

        /// <summary>
        /// The parameters carry no names, so they bind by position in the order entry id, line
        /// number, company id; their DbTypes Int32, Int16 and Int32 match the field types.
        /// </summary>
        public IDbDataParameter[] CreateDbParametersForKey()
        {
            return new IDbDataParameter[] 
            {
                DbManager.Instance.CreateParameter(string.Empty, this.JEntId, DbType.Int32),  
                DbManager.Instance.CreateParameter(string.Empty, this.LineNum, DbType.Int16),   
                DbManager.Instance.CreateParameter(string.Empty, this.CompId, DbType.Int32)   
            };
        }
        #endregion
    }
}

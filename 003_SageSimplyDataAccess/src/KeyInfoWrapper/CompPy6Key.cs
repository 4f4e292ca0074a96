/*
 * Immutable (CompId, ID) key that compares by value and, through ICustomKey, turns its two
 * integers into database parameters in that order. Equality, hashing and the operators use both
 * fields, so equal numbers mean equal keys.
 */
using System;

using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class CompPy6Key : ICustomKey
    {
        readonly int m_compId;
        readonly int m_id;
        /// <summary>
        /// Leaves both readonly fields at 0, and nothing can change them afterwards.
        /// </summary>
        public CompPy6Key()
        {
        }
        public CompPy6Key(int compId, int id)
        {
            m_compId = compId;
            m_id = id;
        }
        public int CompId { get { return m_compId; } }
        public int ID { get { return m_id; } }
        /// <summary>
        /// Adds the two Int32 hashes, which are the values themselves, so (4, 7) and (7, 4) both
        /// hash to 11. Equals still separates them.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_compId.GetHashCode() +
                m_id.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so the cast that follows can't yield null.
            if (this.GetType() != obj.GetType()) return false;
            CompPy6Key key = obj as CompPy6Key;
            if (
       !this.m_compId.Equals(key.m_compId) ||
                !this.m_id.Equals(key.m_id)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "CompId: <{0}> " +
                "ID: <{1}> ",
                m_compId.ToString(),
                m_id.ToString());
        }

        /// <summary>
        /// The object casts test for null without calling this operator again; two nulls are equal,
        /// and a single null is not.
        /// </summary>
        public static bool operator ==(CompPy6Key key1, CompPy6Key key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(CompPy6Key key1, CompPy6Key key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get
            {
                return 2;
            }
        }
        public IDbDataParameter[] CreateDbParametersForKey()
        {

            // The parameters have empty names, so they bind by position: CompId first, then ID.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, CompId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, ID, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

/*
 * Immutable (CurrId, CompId) key that compares by value and, through ICustomKey, supplies its two
 * values as database parameters. Equals, GetHashCode and the == and != operators all check both
 * fields, so two separately built keys holding the same numbers are interchangeable in hashed
 * collections.
 */
using System;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class CnCurrKey : ICustomKey
    {
        readonly int m_currId;
        readonly int m_compId;
        public CnCurrKey()
        {
        }
        public CnCurrKey(int currId, int compId)
        {
            m_currId = currId;
            m_compId = compId;
        }
        public int CurrId { get { return m_currId; } }
        public int CompId { get { return m_compId; } }
        /// <summary>
        /// Adds the two hashes. An Int32 hashes to its own value, so (1, 2) and (2, 1) both give 3,
        /// and Equals still tells them apart. The sum wraps on overflow in the default unchecked
        /// context.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_currId.GetHashCode() +
                m_compId.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // Requires the exact type, so a derived-class instance is never equal to this one. It
            // also guarantees that the cast below is not null.
            if (this.GetType() != obj.GetType()) return false;
            CnCurrKey key = obj as CnCurrKey;
            if (
       !this.m_currId.Equals(key.m_currId) ||
                !this.m_compId.Equals(key.m_compId)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "CurrId: <{0}> " +
                "CompId: <{1}> ",
                m_currId.ToString(),
                m_compId.ToString());
        }

        /// <summary>
        /// The object casts make the null checks compare references instead of calling this
        /// operator again. Two nulls give true and a null key1 alone gives false; otherwise Equals
        /// handles a null key2.
        /// </summary>
        public static bool operator ==(CnCurrKey key1, CnCurrKey key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(CnCurrKey key1, CnCurrKey key2)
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

            // The parameters are unnamed, so only their order, CurrId then CompId, ties them to
            // key columns; keep the array length equal to NumberOfColumnsInKey.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, CurrId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, CompId, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

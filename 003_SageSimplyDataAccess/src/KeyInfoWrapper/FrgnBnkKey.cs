/*
 * Immutable key of a 16-bit module number and a currency id. It compares by value on both fields,
 * and through ICustomKey it yields them as an Int16 parameter and an Int32 parameter, module
 * first. Equals and the == and != operators agree, so equal pairs behave as one key.
 */
using System;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class FrgnBnkKey : ICustomKey
    {
        readonly Int16 m_module;
        readonly int m_currncyId;
        /// <summary>
        /// Leaves both readonly fields at 0, and nothing can change them afterwards.
        /// </summary>
        public FrgnBnkKey()
        {
        }
        public FrgnBnkKey(Int16 module, int currncyId)
        {
            m_module = module;
            m_currncyId = currncyId;
        }
        public Int16 Module { get { return m_module; } }
        public int CurrncyId { get { return m_currncyId; } }
        /// <summary>
        /// Adds the Int16 hash to the Int32 hash, so equal pairs always get equal hashes.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_module.GetHashCode() +
                m_currncyId.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // Requires the exact type, so the cast below is never null.
            if (this.GetType() != obj.GetType()) return false;
            FrgnBnkKey key = obj as FrgnBnkKey;
            if (
       !this.m_module.Equals(key.m_module) ||
                !this.m_currncyId.Equals(key.m_currncyId)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "Module: <{0}> " +
                "CurrncyId: <{1}> ",
                m_module.ToString(),
                m_currncyId.ToString());
        }

        /// <summary>
        /// The object casts check for null without re-entering this operator. Two nulls are equal,
        /// and one null is not.
        /// </summary>
        public static bool operator ==(FrgnBnkKey key1, FrgnBnkKey key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(FrgnBnkKey key1, FrgnBnkKey key2)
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

            // The module keeps its 16-bit database type, matching its field. The parameters are
            // unnamed, so their order, Module then CurrncyId, is what links them to key columns.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, Module, DbType.Int16) ,                
                DbManager.Instance.CreateParameter(string.Empty, CurrncyId, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

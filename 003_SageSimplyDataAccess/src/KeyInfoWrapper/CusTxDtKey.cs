/*
 * Immutable key of a customer id and a tax authority id. It compares by value on both fields, and
 * through ICustomKey it produces both as Int32 database parameters, customer first. Equality,
 * hashing and the == and != operators agree, so separately built keys with equal numbers behave as
 * one key.
 */
using System;

using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class CusTxDtKey : ICustomKey
    {
        readonly int m_custId;
        readonly int m_taxAuth;
        /// <summary>
        /// Both readonly fields stay 0, and nothing can change them afterwards.
        /// </summary>
        public CusTxDtKey()
        {
        }
        public CusTxDtKey(int custId, int taxAuth)
        {
            m_custId = custId;
            m_taxAuth = taxAuth;
        }
        public int CustId { get { return m_custId; } }
        public int TaxAuth { get { return m_taxAuth; } }
        /// <summary>
        /// Adds the two hashes. Customer 3 with authority 8 and customer 8 with authority 3 both
        /// hash to 11, and Equals tells them apart.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_custId.GetHashCode() +
                m_taxAuth.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // An exact type match, so the cast below never returns null.
            if (this.GetType() != obj.GetType()) return false;
            CusTxDtKey key = obj as CusTxDtKey;
            if (
       !this.m_custId.Equals(key.m_custId) ||
                !this.m_taxAuth.Equals(key.m_taxAuth)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "CustId: <{0}> " +
                "TaxAuth: <{1}> ",
                m_custId.ToString(),
                m_taxAuth.ToString());
        }

        /// <summary>
        /// The object casts test for null by reference without recursion. Two nulls are equal, and
        /// one null is not.
        /// </summary>
        public static bool operator ==(CusTxDtKey key1, CusTxDtKey key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(CusTxDtKey key1, CusTxDtKey key2)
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

            // The parameters are unnamed, so their position (CustId, then TaxAuth) ties them to
            // key columns. The array length must stay equal to NumberOfColumnsInKey.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, CustId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, TaxAuth, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

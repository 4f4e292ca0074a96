/*
 * Immutable key made of the SPS transaction id and type. It compares by value on both fields, and
 * through ICustomKey it yields both as Int32 database parameters, id first. Because == and Equals
 * agree, separately built keys with the same pair act as one key in dictionaries and sets.
 */
using System;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class CreditCardTransKey : ICustomKey
    {
        readonly int m_SPSTrId;
        readonly int m_SPSTrType;
        /// <summary>
        /// Both readonly fields stay 0, and nothing can change them afterwards.
        /// </summary>
        public CreditCardTransKey()
        {
        }
        public CreditCardTransKey(int sPSTransId, int sPSTransType)
        {
            m_SPSTrId = sPSTransId;
            m_SPSTrType = sPSTransType;
        }
        public int SPSTransId { get { return m_SPSTrId; } }
        public int SPSTransType { get { return m_SPSTrType; } }
        /// <summary>
        /// Sums the two hashes, so id 10 with type 2 and id 2 with type 10 both hash to 12. Equals
        /// still distinguishes them.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_SPSTrId.GetHashCode() +
                m_SPSTrType.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // An exact type check, so subclasses never compare equal and the cast below always
            // succeeds.
            if (this.GetType() != obj.GetType()) return false;
            CreditCardTransKey key = obj as CreditCardTransKey;
            if (
       !this.m_SPSTrId.Equals(key.m_SPSTrId) ||
                !this.m_SPSTrType.Equals(key.m_SPSTrType)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "SPSTransId: <{0}> " +
                "SPSTransType: <{1}> ",
                m_SPSTrId.ToString(),
                m_SPSTrType.ToString());
        }

        /// <summary>
        /// The object casts keep the null checks from calling this operator again. Both null gives
        /// true; a null key1 alone gives false; otherwise Equals rejects a null key2.
        /// </summary>
        public static bool operator ==(CreditCardTransKey key1, CreditCardTransKey key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(CreditCardTransKey key1, CreditCardTransKey key2)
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

            // Unnamed parameters, so their order (SPSTransId, then SPSTransType) is what matches
            // them to key columns. Keep the count equal to NumberOfColumnsInKey.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, SPSTransId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, SPSTransType, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

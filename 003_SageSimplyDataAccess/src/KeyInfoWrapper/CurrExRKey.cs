/*
 * Immutable key of a currency id and an optional date. It compares by value and, through
 * ICustomKey, turns both into parameters: an Int32 and a DateTime. The date may be null, and
 * equality, hashing and ToString each handle that case.
 */
using System;

using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class CurrExRKey : ICustomKey
    {
        readonly int m_currncyId;
        readonly DateTime? m_date;
        /// <summary>
        /// Leaves the id at 0 and the date null.
        /// </summary>
        public CurrExRKey()
        {
        }
        public CurrExRKey(int currncyId, DateTime? date)
        {
            m_currncyId = currncyId;
            m_date = date;
        }
        public int CurrncyId { get { return m_currncyId; } }
        public DateTime? Date { get { return m_date; } }
        /// <summary>
        /// A null Nullable&lt;DateTime&gt; hashes to 0, so (5, null) hashes to 5.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_currncyId.GetHashCode() +
                m_date.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            if (this.GetType() != obj.GetType()) return false;
            CurrExRKey key = obj as CurrExRKey;
            // Nullable.Equals treats two null dates as equal, and a null date as different from
            // any actual date.
            if (
       !this.m_currncyId.Equals(key.m_currncyId) ||
                !this.m_date.Equals(key.m_date)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "CurrncyId: <{0}> " +
                "Date: <{1}> ",
                m_currncyId.ToString(),
                m_date.ToString());
        }

        public static bool operator ==(CurrExRKey key1, CurrExRKey key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(CurrExRKey key1, CurrExRKey key2)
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

            // The date parameter receives the nullable Date as it stands.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, CurrncyId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, Date, DbType.DateTime)
            };
            return parmArray;

        }

        #endregion
    }
}

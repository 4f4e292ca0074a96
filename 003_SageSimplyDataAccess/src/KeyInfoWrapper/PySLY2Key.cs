/*
 * Immutable key of company, employee and deduction ids. It compares by value on all three fields,
 * and through ICustomKey it emits them as three Int32 database parameters in that order. Equals,
 * GetHashCode and the == and != operators agree, so separately built keys with equal numbers count
 * as the same key.
 */
using System;

using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class PySLY2Key : ICustomKey
    {
        readonly int m_compId;
        readonly int m_empId;
        readonly int m_dedId;
        /// <summary>
        /// All three readonly fields stay 0, and nothing can change them afterwards.
        /// </summary>
        public PySLY2Key()
        {
        }
        public PySLY2Key(int compId, int empId, int deductID)
        {
            m_compId = compId;
            m_empId = empId;
            m_dedId = deductID;
        }
       
        public int CompId { get { return m_compId; } }
        public int EmpId { get { return m_empId; } }
        public int DeductID { get { return m_dedId; } }

        /// <summary>
        /// Sums the three Int32 hashes, which equal the values. (1, 1, 5) and (5, 1, 1) both hash
        /// to 7, and Equals tells them apart. An overflowing sum wraps in the default unchecked
        /// context.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_compId.GetHashCode() +
                m_empId.GetHashCode() +
                m_dedId.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // Requires the exact type, which also keeps the cast below from returning null.
            if (this.GetType() != obj.GetType()) return false;
            PySLY2Key key = obj as PySLY2Key;
            if (
       !this.m_compId.Equals(key.m_compId) ||
         !this.m_empId.Equals(key.m_empId) ||
       !this.m_dedId.Equals(key.m_dedId)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "CompId: <{0}> " +
                "EmpId: <{1}> " +
                "DeductID: <{2}> ",
                m_compId.ToString(), m_empId.ToString(), m_dedId.ToString());
        }

        /// <summary>
        /// The object casts make the null tests compare references and avoid recursion. Two nulls
        /// are equal, one null is not, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(PySLY2Key key1, PySLY2Key key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(PySLY2Key key1, PySLY2Key key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get
            {
                return 3;
            }
        }
        public IDbDataParameter[] CreateDbParametersForKey()
        {

            // The parameters are unnamed, so position alone (CompId, EmpId, DeductID) links each
            // one to a key column. The array must hold the 3 entries NumberOfColumnsInKey reports.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, CompId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, EmpId, DbType.Int32),                
                DbManager.Instance.CreateParameter(string.Empty, DeductID, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

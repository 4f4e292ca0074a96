/*
 * Immutable key of company, employee and income ids. It compares by value on all three fields, and
 * through ICustomKey it emits them as three Int32 database parameters in that order. Equality,
 * hashing and the == and != operators agree, so keys rebuilt from the same numbers find the same
 * entries in hashed collections.
 */
using System;

using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class PySLY1Key : ICustomKey
    {
        readonly int m_compId;
        readonly int m_empId;
        readonly int m_incId;
        /// <summary>
        /// Leaves all three readonly fields at 0, and nothing can change them afterwards.
        /// </summary>
        public PySLY1Key()
        {
        }
        public PySLY1Key(int compId, int empId, int incomeID)
        {
            m_compId = compId;
            m_empId = empId;
            m_incId = incomeID;
        }
       
        public int CompId { get { return m_compId; } }
        public int EmpId { get { return m_empId; } }
        public int IncomeID { get { return m_incId; } }

        /// <summary>
        /// Adds three hashes, each the Int32 value itself. (4, 1, 2) and (2, 4, 1) both give 7, so
        /// Equals has to separate them. The sum wraps on overflow when unchecked.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_compId.GetHashCode() +
                m_empId.GetHashCode() +
                m_incId.GetHashCode();
        }
        public override Boolean Equals(object obj)
        {
            if (obj == null) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // An exact type check, so a derived-class instance never matches, and the cast below
            // is non-null.
            if (this.GetType() != obj.GetType()) return false;
            PySLY1Key key = obj as PySLY1Key;
            if (
       !this.m_compId.Equals(key.m_compId) ||
         !this.m_empId.Equals(key.m_empId) ||
       !this.m_incId.Equals(key.m_incId)
            )
                return false;
            return true;
        }
        public override string ToString()
        {
            return string.Format(
                "CompId: <{0}> " +
                "EmpId: <{1}> " +
                "IncomeID: <{2}> ",
                m_compId.ToString(), m_empId.ToString(), m_incId.ToString());
        }

        /// <summary>
        /// The object casts test for null by reference instead of calling this operator
        /// recursively. Two nulls give true and a lone null gives false; otherwise Equals compares
        /// the fields.
        /// </summary>
        public static bool operator ==(PySLY1Key key1, PySLY1Key key2)
        {
            if (((object)key1 == null))
            {
                return ((object)key2 == null);
            }
            return (key1.Equals(key2));
        }

        public static bool operator !=(PySLY1Key key1, PySLY1Key key2)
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

            // The parameters have empty names, so their order (CompId, EmpId, IncomeID) is the
            // only thing binding them to key columns. It must match the 3 that
            // NumberOfColumnsInKey reports.
            IDbDataParameter[] parmArray =
            {
                DbManager.Instance.CreateParameter(string.Empty, CompId, DbType.Int32) ,                
                DbManager.Instance.CreateParameter(string.Empty, EmpId, DbType.Int32),                
                DbManager.Instance.CreateParameter(string.Empty, IncomeID, DbType.Int32)
            };
            return parmArray;

        }

        #endregion
    }
}

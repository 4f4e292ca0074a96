using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Key to represent an account budget record (account and department)
    /// </summary>
    public class BgtActKey : ICustomKey
    {
        private readonly int m_acctId;
        private readonly int m_deptId;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BgtActKey()
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public BgtActKey(int acctNum, int deptId)
        {
            m_acctId = acctNum;
            m_deptId = deptId;
        }
        /// <summary>
        /// Gets AcctNum
        /// </summary>
        public int AcctNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_acctId; }
        }
        /// <summary>
        /// Gets DeptId
        /// </summary>
        public int DeptId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_deptId; }
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The two ints are summed, so swapped pairs such as account 3, department 5 and
            // account 5, department 3 share the hash 8; Equals still tells them apart. The sum may
            // overflow silently when not in a checked context.
            return this.m_acctId.GetHashCode() + this.m_deptId.GetHashCode();
        }
        /// <inheritdoc />
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((Object)this == obj)
            {
                return true;
            }

            // An exact type match is required, so an instance of a subclass never equals a plain
            // key even with the same numbers.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            BgtActKey key = (BgtActKey)obj;

            if (!this.m_acctId.Equals(key.m_acctId) ||
                    !this.m_deptId.Equals(key.m_deptId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns key as  string with text to help identify the various
        /// parameters it represents
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("AcctNum: <{0}> DeptId: <{1}> ", m_acctId.ToString(), m_deptId.ToString());
        }

        /// <summary>
        /// Overrides == Operator
        /// </summary>
        public static bool operator ==(BgtActKey key1, BgtActKey key2)
        {
            // The casts to Object call reference comparison rather than this operator, which would
            // otherwise recurse without end.
            if (((Object)key1) == null)
            {
                return ((Object)key2) == null;
            }

            return key1.Equals(key2);
        }

        /// <summary>
        /// Overrides != Operator
        /// </summary>
        public static bool operator !=(BgtActKey key1, BgtActKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        /// <see cref="ICustomKey.NumberOfColumnsInKey"/>
        public int NumberOfColumnsInKey
        {
            // This count must match the length of the array returned by CreateDbParametersForKey.
            get
            {
                // This is used for error checking, to avoid crashes
                // if the user does not pass the proper number of parameters
                return 2;
            }
        }

        /// <see cref="ICustomKey.CreateDbParametersForKey"/>
        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // The order of the parameters must match the order of the placeholders in the SQL,
            // account first and then department, since the names are left empty and only position
            // binds them.
            return new IDbDataParameter[] {
                // Dummy names (we use positional markers instead of named parameters in SQL)
                DbManager.Instance.CreateParameter(String.Empty, AcctNum, DbType.Int32),
                DbManager.Instance.CreateParameter(String.Empty, DeptId, DbType.Int32),
            };
        }

        #endregion
    }
}

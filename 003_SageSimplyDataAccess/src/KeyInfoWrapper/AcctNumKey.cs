using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Identifies a row in tAccount by its account number (lId), the unique key beside the
    /// internal id.
    /// </summary>
    public class AcctNumKey : ICustomKey
    {
        /// <summary>
        /// Constructor requires the account number.
        /// </summary>
        public AcctNumKey(Int32 acctNum)
        {
            m_acctNum = acctNum;
        }

        /// <summary>
        /// Gets the account number.
        /// </summary>
        public Int32 AcctNum
        {
            [DebuggerStepThrough]
            get { return m_acctNum; }
        }

        public override int GetHashCode()
        {
            return m_acctNum.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            return m_acctNum == ((AcctNumKey)obj).m_acctNum;
        }

        public override string ToString()
        {
            return string.Format("AcctNum: <{0}> ", m_acctNum.ToString());
        }

        /// <summary>
        /// This is the number of params that represents the keys in the table of this key
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 1; }
        }

        /// <summary>
        /// Create the dbparameters of this key.
        /// </summary>
        public IDbDataParameter[] CreateDbParametersForKey()
        {
            return new IDbDataParameter[]
            {
                DbManager.Instance.CreateParameter(String.Empty, AcctNum, DbType.Int32)
            };
        }

        #region DATA
        private readonly Int32 m_acctNum;
        #endregion DATA
    }
}

using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Immutable composite key; both parts take part in equality, hashing and the database
    /// parameters.
    /// </summary>
    public class BgtActLKey : ICustomKey
    {
        private readonly int m_acctId;
        private readonly int m_deptId;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BgtActLKey()
        {
        }

        public BgtActLKey(int acctNum, int deptId)
        {
            m_acctId = acctNum;
            m_deptId = deptId;
        }

        public int AcctNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_acctId; }
        }

        public int DeptId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_deptId; }
        }
        
        #region object override

        public override int GetHashCode()
        {
            // Summing the two hashes makes swapped pairs such as (3, 7) and (7, 3) share a hash,
            // which is allowed because Equals still tells them apart; overflow wraps without error
            // in the default unchecked context.
            return m_acctId.GetHashCode() + m_deptId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match keeps equality symmetric if a subclass is ever compared against
            // this key.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var other = (BgtActLKey)obj;

            if (!m_acctId.Equals(other.m_acctId) ||
                !m_deptId.Equals(other.m_deptId))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return
                string.Format("AcctNum: <{0}> DeptId: <{1}> ",
                    m_acctId.ToString(), m_deptId.ToString());
        }

        #endregion

        #region overloaded operators

        /// <summary>
        /// This overloaded method allows one to compares two BgtActLKey objects (pass as parameter) for equality 
        /// without using 'Equals' 
        /// </summary>
        /// <param name="key1">A BgtActLKey instance </param>
        /// <param name="key2">A BgtActLKey instance for comparison</param>
        public static bool operator ==(BgtActLKey key1, BgtActLKey key2)
        {
            // A null left operand is equal only to a null right operand, so two null keys are
            // equal and != returns false for them.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }

            return key1.Equals(key2);
        }

        /// <summary>
        /// This overloaded method allows one to compares two BgtActLKey objects (pass as parameter) for NOT equality 
        /// without using 'Equals' ! NOT !
        /// </summary>
        /// <param name="key1">A BgtActLKey instance </param>
        /// <param name="key2">A BgtActLKey instance for comparison</param>
        /// <returns>Boolean</returns>
        public static bool operator !=(BgtActLKey key1, BgtActLKey key2)
        {
            return !(key1 == key2);
        }

        #endregion

        #region ICustomKeyImplementation

        /// <summary>
        /// Get the number of columns that make up the key for the Database 
        /// Primary Key. This property is used by the interface to ensure that
        /// we are using a proper key.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 2; }
        }
        /// <summary>
        /// Create an array of DB parameters that are expected by the dao. The name
        /// of the parameter must exactly match the DB column name.
        /// </summary>
        /// <returns>IDbDataParameter[]
        /// This method will return an array containing the SqlParameters that are 
        /// based on the key.
        /// </returns>
        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // Array length must agree with NumberOfColumnsInKey, which reports 2.
            IDbDataParameter[] dataParameters = new IDbDataParameter[2];

            // Parameters are unnamed, so the data layer must bind them by position: account first,
            // then department.
            dataParameters[0] = DbManager.Instance.CreateParameter(string.Empty, AcctNum, DbType.Int32);
            dataParameters[1] = DbManager.Instance.CreateParameter(string.Empty, DeptId, DbType.Int32);

            return dataParameters;
        }
        #endregion
    }
}

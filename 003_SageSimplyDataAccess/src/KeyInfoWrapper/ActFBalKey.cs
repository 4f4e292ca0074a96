/*
 * Immutable composite key made of account, currency and department IDs, used to identify
 * AcctFrgnBalanceDHO records. Value equality, the hash and the == and != operators all rest on the
 * same three integers. CreateDbParametersForKey turns them into three Int32 database parameters in
 * a fixed order.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System;
    using System.Diagnostics;
    using System.Data;

    using Sage.Simply.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    public class ActFBalKey : ICustomKey
    {
        /// <summary>
        /// These fields are readonly and set only by the three-argument constructor; the
        /// parameterless constructor leaves all three at zero.
        /// </summary>
        private readonly int m_acctId;
        private readonly int m_currncyId;
        private readonly int m_deptId;

        public ActFBalKey()
        {
        }

        public ActFBalKey(int acctNum, int currency, int deptId)
        {
            m_acctId = acctNum;
            m_currncyId = currency;
            m_deptId = deptId;
        }

        /// <summary>
        /// AcctNum;integer NOT NULL;PrimaryKey
        /// </summary>
        public int AcctNum
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acctId;
            }
        }

        /// <summary>
        /// Currency;integer NOT NULL;PrimaryKey
        /// </summary>
        public int Currency
        {
            [DebuggerStepThrough()]
            get
            {
                return m_currncyId;
            }
        }

        /// <summary>
        /// DeptId;integer NOT NULL;PrimaryKey
        /// </summary>
        public int DeptId
        {
            [DebuggerStepThrough()]
            get
            {
                return m_deptId;
            }
        }

        public override int GetHashCode()
        {
            // Int32.GetHashCode returns the value itself, so the hash is the plain sum. For
            // example, keys (1, 2, 3) and (3, 2, 1) both hash to 6 but stay unequal in Equals. In
            // an unchecked context a large sum wraps around instead of throwing.
            return m_acctId.GetHashCode() + m_currncyId.GetHashCode() + m_deptId.GetHashCode();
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

            // An exact type match is required, so an instance of a derived type never equals a
            // base ActFBalKey, even with the same IDs.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            ActFBalKey key = (ActFBalKey)obj;
            // All three IDs must match; any single difference makes the keys unequal.
            if ( !m_acctId.Equals(key.m_acctId)
                || !m_currncyId.Equals(key.m_currncyId)
                || !m_deptId.Equals(key.m_deptId))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return string.Format( "AcctNum: <{0}> Currency: <{1}> DeptId: <{2}> ",
                m_acctId.ToString(), m_currncyId.ToString(), m_deptId.ToString() );
        }

        public static bool operator ==(ActFBalKey key1, ActFBalKey key2)
        {
            // When key1 is null the result is true only if key2 is also null.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }

            // key1 is known to be non-null here, so Equals handles a null key2 by returning false.
            return key1.Equals(key2);
        }

        public static bool operator !=(ActFBalKey key1, ActFBalKey key2)
        {
            // Defined through ==, so both operators stay consistent, including in the null cases.
            return !(key1 == key2);
        }

        //////////////////////////////////////////////////////////////////////////
        // implements ICustomKey interface members
        //////////////////////////////////////////////////////////////////////////
        #region ICustomKey implementation

        public int NumberOfColumnsInKey
        {
            get
            {
                // Must agree with the length of the array built in CreateDbParametersForKey.
                return 3;
            }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // All three parameters get the same name argument, so only their position tells them
            // apart: index 0 is AcctNum, 1 is Currency and 2 is DeptId.
            IDbDataParameter[] keyParams = new IDbDataParameter[3];
            keyParams[0] = DbManager.Instance.CreateParameter(string.Empty, this.AcctNum, DbType.Int32);
            keyParams[1] = DbManager.Instance.CreateParameter(string.Empty, this.Currency, DbType.Int32);
            keyParams[2] = DbManager.Instance.CreateParameter(string.Empty, this.DeptId, DbType.Int32);
            return keyParams;
        }
        #endregion ICustomKey implementation
    }
}

/*
 * Holds a report option id and a currency id as an immutable two-column key. Equals, == and
 * GetHashCode compare those values, so two separately built keys match in hashed collections.
 * CreateDbParametersForKey turns the key into two Int32 database parameters through DbManager, in
 * the same order NumberOfColumnsInKey counts.
 */
using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// Data access key for the record retrieval of Mysql optmized granular report exchnage rate information table.
    /// </summary>
    public class RptOpExKey : ICustomKey
    {
        /// <summary>
        /// Readonly, so a key never changes after construction and its hash code stays stable while
        /// it is stored in a dictionary.
        /// </summary>
        readonly int m_rptOptId;
        readonly int m_currId;

        /// <summary>
        /// Leaves both fields at 0, so this key equals new RptOpExKey(0, 0).
        /// </summary>
        public RptOpExKey()
        {
        }

        /// <summary>
        /// Constructor With RptOptId and CurrId
        /// </summary>
        public RptOpExKey(int rptOptId, int currId)
        {
            m_rptOptId = rptOptId;
            m_currId = currId;

        }
        /// <summary>
        /// Returns the value of RptOptId of the key.
        /// </summary>
        public int RptOptId
        {
            [DebuggerStepThrough]
            get
            {
                return m_rptOptId;
            }
        }
        /// <summary>
        /// Returns the value of CurrId of the key
        /// </summary>
        public int CurrId
        {
            [DebuggerStepThrough]
            get
            {
                return m_currId;
            }
        }


        public override Int32 GetHashCode()
        {
            // Int32 hashes are the values themselves, so (1, 2) and (2, 1) both give 3; Equals
            // still tells them apart.
            return m_rptOptId.GetHashCode() + m_currId.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The cast cannot fail, because the check above already required the exact same
            // run-time type.
            RptOpExKey key = (RptOpExKey)obj;
            if ((!m_rptOptId.Equals(key.m_rptOptId)) || (!m_currId.Equals(key.m_currId)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return String.Format("RptOptId: <{0}> CurrId: <{1}> ", m_rptOptId.ToString(), m_currId.ToString());
        }

        public static bool operator ==(RptOpExKey key1, RptOpExKey key2)
        {
            // Casting to object keeps this null test from calling this operator again.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(RptOpExKey key1, RptOpExKey key2)
        {
            return !(key1 == key2);
        }
        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            // Must equal the length of the array returned below.
            get { return 2; }
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // The parameter names are empty, so only position separates the two values; keep this
            // order.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, RptOptId, DbType.Int32)),
                                                                                        (DbManager.Instance.CreateParameter(string.Empty, CurrId, DbType.Int32)) };
            return idbDataArray;
        }

        #endregion
    }
}

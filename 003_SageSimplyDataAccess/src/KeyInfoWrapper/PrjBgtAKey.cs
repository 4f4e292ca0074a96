/*
 * Holds a fixed five-part key of three Int32 and two Int16 values, with equality based on those
 * values. The constructor sets the fields once and the getters read them back. Equals, GetHashCode
 * and the operators all compare the same five fields, so two keys built separately from equal
 * values match. CreateDbParametersForKey turns the same fields, in a fixed order, into unnamed
 * parameters, and NumberOfColumnsInKey reports how many there are.
 */
using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    public class PrjBgtAKey : ICustomKey
    {
        /// <summary>
        /// Leaves every field at zero, and because the fields are readonly this key stays all zeros
        /// and equals any other key made this way.
        /// </summary>
        public PrjBgtAKey()
        {
        }

        public PrjBgtAKey(int prjId, int acctId, int dptId, Int16 year, Int16 period)
        {
            m_prjId = prjId;
            m_acctId = acctId;
            m_dptId = dptId;
            m_year = year;
            m_period = period;
        }

        public int PrjId
        {
            [DebuggerStepThrough]
            get
            {
                return m_prjId;
            }
        }

        public int AcctId
        {
            [DebuggerStepThrough]
            get
            {
                return m_acctId;
            }
        }

        public int DptId
        {
            [DebuggerStepThrough]
            get
            {
                return m_dptId;
            }
        }

        public Int16 Year
        {
            [DebuggerStepThrough]
            get
            {
                return m_year;
            }
        }

        public Int16 Period
        {
            [DebuggerStepThrough]
            get
            {
                return m_period;
            }
        }

        /// <summary>
        /// Set only by the five-argument constructor and readonly, so a key's hash code never
        /// changes after it is built.
        /// </summary>
        private readonly int m_prjId;
        private readonly int m_acctId;
        private readonly int m_dptId;
        private readonly Int16 m_year;
        private readonly Int16 m_period;

        /// <summary>
        /// Override the GetHashCode method here
        /// </summary>
        public override int GetHashCode()
        {
            // Sums the field hashes, so the result ignores which field holds which value: PrjId 1,
            // AcctId 2 gives the same hash as PrjId 2, AcctId 1, and only Equals tells them apart.
            // Large ids can overflow the sum, which wraps around in an unchecked context.
            return m_prjId.GetHashCode() + m_acctId.GetHashCode() + m_dptId.GetHashCode() + m_year.GetHashCode() + m_period.GetHashCode();
        }

        /// <summary>
        /// Override the Equals method here
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (Object.ReferenceEquals(obj, null))
            {
                return false;
            }

            // If passed object is the same instance then return true.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // If passed object is not of the same type then return false
            if (GetType() != obj.GetType())
            {
                return false;
            }

            // Ok, now we safe to cast and compare two objects
            PrjBgtAKey key = (PrjBgtAKey)obj;

            // Compares the fields in declaration order and returns false at the first mismatch.
            if (!m_prjId.Equals(key.m_prjId) || !m_acctId.Equals(key.m_acctId) || !m_dptId.Equals(key.m_dptId) || !m_year.Equals(key.m_year) || !m_period.Equals(key.m_period))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Override the ToString method here
        /// </summary>
        public override string ToString()
        {
            // Wraps each value in angle brackets and ends the string with a trailing space.
            return string.Format("PrjId: <{0}> AcctId: <{1}> DptId: <{2}> Year: <{3}> Period: <{4}> ", m_prjId.ToString(), m_acctId.ToString(), m_dptId.ToString(), m_year.ToString(), m_period.ToString());
        }

        /// <summary>
        /// A null left side is equal only to null, so (null == null) is true and (null !=
        /// null) is false.
        /// </summary>
        public static bool operator ==(PrjBgtAKey key1, PrjBgtAKey key2)
        {
            // Check first key
            if (Object.ReferenceEquals(key1, null))
            {
                // Reached only when key1 is null; ReferenceEquals is used so that this operator is
                // not called again recursively.
                return Object.ReferenceEquals(key2, null);
            }

            // key1 is non-null here, and Equals returns false for a null key2.
            return key1.Equals(key2);
        }

        public static bool operator !=(PrjBgtAKey key1, PrjBgtAKey key2)
        {
            // Defined through == so the two operators always give opposite results.
            return !(key1 == key2);
        }

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get
            {
                // Matches the five parameters built by CreateDbParametersForKey, so the two must
                // change together.
                return 5;
            }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            IDbDataParameter[] retVal;
            // The parameters have empty names, so each value is identified only by its position:
            // PrjId, AcctId, DptId, Year, Period. Year and Period are passed as Int16.
            retVal = new IDbDataParameter[] {
             DbManager.Instance.CreateParameter(string.Empty, PrjId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, AcctId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, DptId, DbType.Int32),
             DbManager.Instance.CreateParameter(string.Empty, Year, DbType.Int16),
             DbManager.Instance.CreateParameter(string.Empty, Period, DbType.Int16),
            };

            return retVal;
        }

        #endregion
    }
}

/*
 * Holds one account-to-department link as a pair of integer ids; two instances are equal exactly
 * when both ids match, and the hash mixes the same two ids, so equal pairs always hash alike.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One account linked to a department (a row of tActDRel).
    /// </summary>
    public class AcctDeptNodeDHO : TransientDHO
    {
        private int m_lAcctIntId = 0;
        private int m_lDeptIntId = 0;

        public int lAcctIntId
        {
            get { return m_lAcctIntId; }
            set { m_lAcctIntId = value; }
        }

        public int lDeptIntId
        {
            get { return m_lDeptIntId; }
            set { m_lDeptIntId = value; }
        }

        public override bool Equals(object o)
        {
            if (o == null || this.GetType() != o.GetType())
                return false;
            AcctDeptNodeDHO other = (AcctDeptNodeDHO)o;
            return m_lAcctIntId == other.m_lAcctIntId && m_lDeptIntId == other.m_lDeptIntId;
        }

        public override int GetHashCode()
        {
            // The department id is shifted 16 bits left before the XOR. For example, account 5 and
            // department 3 give 196608 ^ 5 = 196613.
            return m_lAcctIntId ^ (m_lDeptIntId << 16);
        }
    }
}

/*
 * Holds one account-number range row: its own Id as the key, the class number it applies to, and
 * its start and end numbers. Equals builds on the base check and then compares the four fields.
 * Hashing stays with the base. Revisions are audit stamps, matching the stamp columns that
 * AccountRangeDLO writes and checks.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for tActRang: a range of account numbers for one account class.
    /// </summary>
    [Serializable]
    public class AccountRangeDHO : SimplyDHO
    {
        public AccountRangeDHO()
        {
        }

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public short AcctClass
        {
            get { return m_acctClass; }
            set { m_acctClass = value; }
        }

        /// <summary>
        /// The holder stores any start and end values it is given. For example, a start of 1000 and
        /// an end of 1999 are kept as set, and nothing here compares them.
        /// </summary>
        public int StartAcctNum
        {
            get { return m_startAcctNum; }
            set { m_startAcctNum = value; }
        }

        public int EndAcctNum
        {
            get { return m_endAcctNum; }
            set { m_endAcctNum = value; }
        }

        public override KeyInfoBase Key
        {
            // Only Id forms the key, which matches the single lId lookup column in
            // AccountRangeDLO.
            get { return new KeyInfo<int>(Id); }
        }

        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            AccountRangeDHO other = (AccountRangeDHO)o;
            // Two ranges are equal only when base.Equals accepts them and the Id, class, start and
            // end all match.
            if (!Object.Equals(this.m_id, other.m_id)
                || !Object.Equals(this.m_acctClass, other.m_acctClass)
                || !Object.Equals(this.m_startAcctNum, other.m_startAcctNum)
                || !Object.Equals(this.m_endAcctNum, other.m_endAcctNum))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            return (AccountRangeDHO)base.Clone();
        }

        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

        private int m_id;
        private short m_acctClass;
        private int m_startAcctNum;
        private int m_endAcctNum;
    }
}

/*
 * Holds one row of account settings as plain fields, keyed by AcctNumber, with audit-stamp
 * revisions. Equals first requires base.Equals to succeed and then compares every field.
 * GetHashCode, however, is left to the base. Clone and CreateNewRevision add nothing beyond the
 * base copy and a new AuditStampRevision. Because the name fields start as empty strings and every
 * other field starts at 0 or false, a new holder has a known, comparable state.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for tBRInfo: an account's bank reconciliation settings, keyed by the account.
    /// </summary>
    [Serializable]
    public class AccountBRInfoDHO : SimplyDHO
    {
        /// <summary>
        /// Every int and short starts at 0, each bool at false, and each name field at the empty
        /// string, all from the field initializers below.
        /// </summary>
        public AccountBRInfoDHO()
        {
        }

        public int AcctNumber
        {
            get { return m_acctNumber; }
            set { m_acctNumber = value; }
        }

        public int ActAdjId
        {
            get { return m_actAdjId; }
            set { m_actAdjId = value; }
        }

        public int ActExp1Id
        {
            get { return m_actExp1Id; }
            set { m_actExp1Id = value; }
        }

        public int ActExp2Id
        {
            get { return m_actExp2Id; }
            set { m_actExp2Id = value; }
        }

        public int ActExp3Id
        {
            get { return m_actExp3Id; }
            set { m_actExp3Id = value; }
        }

        public int ActInc1Id
        {
            get { return m_actInc1Id; }
            set { m_actInc1Id = value; }
        }

        public int ActInc2Id
        {
            get { return m_actInc2Id; }
            set { m_actInc2Id = value; }
        }

        public int ActInc3Id
        {
            get { return m_actInc3Id; }
            set { m_actInc3Id = value; }
        }

        public string AdjName
        {
            get { return m_adjName; }
            set { m_adjName = value; }
        }

        public bool BRDscnd
        {
            get { return m_bRDscnd; }
            set { m_bRDscnd = value; }
        }

        public short BRSrtBy
        {
            get { return m_bRSrtBy; }
            set { m_bRSrtBy = value; }
        }

        public int DptAdjId
        {
            get { return m_dptAdjId; }
            set { m_dptAdjId = value; }
        }

        public int DptExp1Id
        {
            get { return m_dptExp1Id; }
            set { m_dptExp1Id = value; }
        }

        public int DptExp2Id
        {
            get { return m_dptExp2Id; }
            set { m_dptExp2Id = value; }
        }

        public int DptExp3Id
        {
            get { return m_dptExp3Id; }
            set { m_dptExp3Id = value; }
        }

        public int DptInc1Id
        {
            get { return m_dptInc1Id; }
            set { m_dptInc1Id = value; }
        }

        public int DptInc2Id
        {
            get { return m_dptInc2Id; }
            set { m_dptInc2Id = value; }
        }

        public int DptInc3Id
        {
            get { return m_dptInc3Id; }
            set { m_dptInc3Id = value; }
        }

        public string Exp1Name
        {
            get { return m_exp1Name; }
            set { m_exp1Name = value; }
        }

        public string Exp2Name
        {
            get { return m_exp2Name; }
            set { m_exp2Name = value; }
        }

        public string Exp3Name
        {
            get { return m_exp3Name; }
            set { m_exp3Name = value; }
        }

        public string Inc1Name
        {
            get { return m_inc1Name; }
            set { m_inc1Name = value; }
        }

        public string Inc2Name
        {
            get { return m_inc2Name; }
            set { m_inc2Name = value; }
        }

        public string Inc3Name
        {
            get { return m_inc3Name; }
            set { m_inc3Name = value; }
        }

        public bool OStdDsc
        {
            get { return m_oStdDsc; }
            set { m_oStdDsc = value; }
        }

        public short OStdSrt
        {
            get { return m_oStdSrt; }
            set { m_oStdSrt = value; }
        }

        /// <summary>
        /// A new key is built from AcctNumber on each read, so it follows later changes to
        /// AcctNumber. Two holders for the same account therefore share a key even when their other
        /// settings differ.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(AcctNumber); }
        }

        /// <summary>
        /// Two holders are equal only when base.Equals accepts them and all 26 fields match. The
        /// fields are the account number, the seven Act ids, the seven Dpt ids, the seven names,
        /// and the two bool and two short settings.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            // This cast would throw for an object of another type, so it relies on base.Equals
            // having returned false for such objects before reaching here.
            AccountBRInfoDHO other = (AccountBRInfoDHO)o;
            // Object.Equals boxes the int, short and bool fields and compares their values. For
            // the strings it compares text, with two nulls counted as equal. Any single mismatch,
            // for example AdjName "" against "Adj", makes the holders unequal.
            if (!Object.Equals(this.m_acctNumber, other.m_acctNumber)
                || !Object.Equals(this.m_actAdjId, other.m_actAdjId)
                || !Object.Equals(this.m_actExp1Id, other.m_actExp1Id)
                || !Object.Equals(this.m_actExp2Id, other.m_actExp2Id)
                || !Object.Equals(this.m_actExp3Id, other.m_actExp3Id)
                || !Object.Equals(this.m_actInc1Id, other.m_actInc1Id)
                || !Object.Equals(this.m_actInc2Id, other.m_actInc2Id)
                || !Object.Equals(this.m_actInc3Id, other.m_actInc3Id)
                || !Object.Equals(this.m_adjName, other.m_adjName)
                || !Object.Equals(this.m_bRDscnd, other.m_bRDscnd)
                || !Object.Equals(this.m_bRSrtBy, other.m_bRSrtBy)
                || !Object.Equals(this.m_dptAdjId, other.m_dptAdjId)
                || !Object.Equals(this.m_dptExp1Id, other.m_dptExp1Id)
                || !Object.Equals(this.m_dptExp2Id, other.m_dptExp2Id)
                || !Object.Equals(this.m_dptExp3Id, other.m_dptExp3Id)
                || !Object.Equals(this.m_dptInc1Id, other.m_dptInc1Id)
                || !Object.Equals(this.m_dptInc2Id, other.m_dptInc2Id)
                || !Object.Equals(this.m_dptInc3Id, other.m_dptInc3Id)
                || !Object.Equals(this.m_exp1Name, other.m_exp1Name)
                || !Object.Equals(this.m_exp2Name, other.m_exp2Name)
                || !Object.Equals(this.m_exp3Name, other.m_exp3Name)
                || !Object.Equals(this.m_inc1Name, other.m_inc1Name)
                || !Object.Equals(this.m_inc2Name, other.m_inc2Name)
                || !Object.Equals(this.m_inc3Name, other.m_inc3Name)
                || !Object.Equals(this.m_oStdDsc, other.m_oStdDsc)
                || !Object.Equals(this.m_oStdSrt, other.m_oStdSrt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The hash comes only from the base, so editing a field here never changes it. Equal
        /// holders keep equal hashes provided the base hashes agree whenever base.Equals does,
        /// because every equal pair here has first passed base.Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Whatever base.Clone returns must be an AccountBRInfoDHO, otherwise this cast throws
            // InvalidCastException.
            return (AccountBRInfoDHO)base.Clone();
        }

        /// <summary>
        /// Each holder records its revisions as an AuditStampRevision.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

        private int m_acctNumber;
        /// <summary>
        /// The Act ids and the Dpt ids each come in seven slots: one Adj, three Exp and three Inc.
        /// Each slot pairs with a name field of the same suffix, for example m_actExp2Id and
        /// m_dptExp2Id with m_exp2Name.
        /// </summary>
        private int m_actAdjId;
        private int m_actExp1Id;
        private int m_actExp2Id;
        private int m_actExp3Id;
        private int m_actInc1Id;
        private int m_actInc2Id;
        private int m_actInc3Id;
        /// <summary>
        /// The names start as empty strings rather than null, so two new holders already compare
        /// equal on these fields.
        /// </summary>
        private string m_adjName = string.Empty;
        /// <summary>
        /// The bool and short settings default to false and 0 until they are loaded or set.
        /// </summary>
        private bool m_bRDscnd;
        private short m_bRSrtBy;
        private int m_dptAdjId;
        private int m_dptExp1Id;
        private int m_dptExp2Id;
        private int m_dptExp3Id;
        private int m_dptInc1Id;
        private int m_dptInc2Id;
        private int m_dptInc3Id;
        private string m_exp1Name = string.Empty;
        private string m_exp2Name = string.Empty;
        private string m_exp3Name = string.Empty;
        private string m_inc1Name = string.Empty;
        private string m_inc2Name = string.Empty;
        private string m_inc3Name = string.Empty;
        private bool m_oStdDsc;
        private short m_oStdSrt;
    }
}

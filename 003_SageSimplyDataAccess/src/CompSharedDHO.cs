/*
 * Holds one tCompShr row in memory as plain fields behind get/set properties that accept any value
 * without checks, so the data mapper can fill it from a reader and read it back into command
 * parameters. Identity is CompId alone, wrapped as an int key, while Equals compares every field.
 * Copying and hashing are left to the base class. Each new revision is an audit stamp, matching
 * the audit columns the mapper reads and writes.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for tCompShr: the company counters and dates every user shares.
    /// </summary>
    [Serializable]
    public class CompSharedDHO : SimplyDHO
    {
        public CompSharedDHO()
        {
        }

        public int CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        public int FirstJNum
        {
            get { return m_firstJNum; }
            set { m_firstJNum = value; }
        }

        public int InvNum
        {
            get { return m_invNum; }
            set { m_invNum = value; }
        }

        public int FirstJNumLY
        {
            get { return m_firstJNumLY; }
            set { m_firstJNumLY = value; }
        }

        public DateTime? LtstPay
        {
            get { return m_ltstPay; }
            set { m_ltstPay = value; }
        }

        public DateTime? DateLatestTrans
        {
            get { return m_dateLatestTrans; }
            set { m_dateLatestTrans = value; }
        }

        public int NxtDDStub
        {
            get { return m_nxtDDStub; }
            set { m_nxtDDStub = value; }
        }

        public int NxtDpNum
        {
            get { return m_nxtDpNum; }
            set { m_nxtDpNum = value; }
        }

        public int NxtER1No
        {
            get { return m_nxtER1No; }
            set { m_nxtER1No = value; }
        }

        public int NxtMBNum
        {
            get { return m_nxtMBNum; }
            set { m_nxtMBNum = value; }
        }

        public int NxtPONum
        {
            get { return m_nxtPONum; }
            set { m_nxtPONum = value; }
        }

        public int NxtR1Num
        {
            get { return m_nxtR1Num; }
            set { m_nxtR1Num = value; }
        }

        public int NxtRcNum
        {
            get { return m_nxtRcNum; }
            set { m_nxtRcNum = value; }
        }

        public int NxtSONum
        {
            get { return m_nxtSONum; }
            set { m_nxtSONum = value; }
        }

        public int NxtTSNum
        {
            get { return m_nxtTSNum; }
            set { m_nxtTSNum = value; }
        }

        public bool PstedToLY
        {
            get { return m_pstedToLY; }
            set { m_pstedToLY = value; }
        }

        public bool PstedToTY
        {
            get { return m_pstedToTY; }
            set { m_pstedToTY = value; }
        }

        public string T4RefId
        {
            get { return m_t4RefId; }
            set { m_t4RefId = value; }
        }

        public DateTime? SessionDate
        {
            get { return m_sessionDate; }
            set { m_sessionDate = value; }
        }

        public DateTime? UDateLY
        {
            get { return m_uDateLY; }
            set { m_uDateLY = value; }
        }

        /// <summary>
        /// Builds a new KeyInfo&lt;int&gt; from the current CompId on every read, so reassigning
        /// CompId changes the key; the mapper's GetKeyFromReader produces the same key type from
        /// column 0.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(CompId); }
        }

        /// <summary>
        /// The field-by-field comparison runs only after base.Equals accepts the object. The cast
        /// assumes the base returns true only for a CompSharedDHO, since any other type reaching it
        /// would throw InvalidCastException.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            CompSharedDHO other = (CompSharedDHO)o;
            // Object.Equals treats two empty nullable dates as equal and an empty one as unequal
            // to any set date, and it compares T4RefId by string contents; one differing field
            // makes the objects unequal.
            if (!Object.Equals(this.m_compId, other.m_compId)
                || !Object.Equals(this.m_firstJNum, other.m_firstJNum)
                || !Object.Equals(this.m_invNum, other.m_invNum)
                || !Object.Equals(this.m_firstJNumLY, other.m_firstJNumLY)
                || !Object.Equals(this.m_ltstPay, other.m_ltstPay)
                || !Object.Equals(this.m_dateLatestTrans, other.m_dateLatestTrans)
                || !Object.Equals(this.m_nxtDDStub, other.m_nxtDDStub)
                || !Object.Equals(this.m_nxtDpNum, other.m_nxtDpNum)
                || !Object.Equals(this.m_nxtER1No, other.m_nxtER1No)
                || !Object.Equals(this.m_nxtMBNum, other.m_nxtMBNum)
                || !Object.Equals(this.m_nxtPONum, other.m_nxtPONum)
                || !Object.Equals(this.m_nxtR1Num, other.m_nxtR1Num)
                || !Object.Equals(this.m_nxtRcNum, other.m_nxtRcNum)
                || !Object.Equals(this.m_nxtSONum, other.m_nxtSONum)
                || !Object.Equals(this.m_nxtTSNum, other.m_nxtTSNum)
                || !Object.Equals(this.m_pstedToLY, other.m_pstedToLY)
                || !Object.Equals(this.m_pstedToTY, other.m_pstedToTY)
                || !Object.Equals(this.m_t4RefId, other.m_t4RefId)
                || !Object.Equals(this.m_sessionDate, other.m_sessionDate)
                || !Object.Equals(this.m_uDateLY, other.m_uDateLY))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hashes only base state, so the twenty fields here never change the hash code; equal
        /// objects still hash alike as long as the base hash uses only what base.Equals also
        /// requires.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base copy is not a CompSharedDHO.
        /// </summary>
        public override object Clone()
        {
            return (CompSharedDHO)base.Clone();
        }

        /// <summary>
        /// Each new revision is an AuditStampRevision, which pairs with the mapper's HasAuditStamp
        /// and its four audit columns.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

        private int m_compId;
        private int m_firstJNum;
        private int m_invNum;
        private int m_firstJNumLY;
        /// <summary>
        /// A null date corresponds to an empty database column; the mapper reads these values with
        /// GetNullableDateTime.
        /// </summary>
        private DateTime? m_ltstPay;
        private DateTime? m_dateLatestTrans;
        private int m_nxtDDStub;
        private int m_nxtDpNum;
        private int m_nxtER1No;
        private int m_nxtMBNum;
        private int m_nxtPONum;
        private int m_nxtR1Num;
        private int m_nxtRcNum;
        private int m_nxtSONum;
        private int m_nxtTSNum;
        private bool m_pstedToLY;
        private bool m_pstedToTY;
        /// <summary>
        /// Starts as an empty string so a new object never holds null here, though the setter still
        /// accepts null.
        /// </summary>
        private string m_t4RefId = string.Empty;
        private DateTime? m_sessionDate;
        private DateTime? m_uDateLY;
    }
}

/*
 * Holds the common fields of an account line on a journal entry as plain get/set properties over
 * private fields, on top of JEntLineDHO. These fields are entry id, line number, account, account
 * department, comment, foreign amount and company id. Equals first defers to the base comparison
 * and then compares each of these seven fields one by one. GetHashCode and Clone defer entirely to
 * the base. The class is abstract, so only derived line types are ever created.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    using Sage.Simply.DataAccess;

    /// <summary>
    /// Marked serializable so the seven private fields travel with the object when it is
    /// serialized; the attribute is not inherited, so each derived type needs its own.
    /// </summary>
    [Serializable]
    public abstract class JEntAcctLineDHO : JEntLineDHO
    {
        /// <summary>
        /// JEntId:
        /// </summary>
        private int m_jEntId;

        /// <summary>
        /// LineNum:
        /// </summary>
        private short m_lineNum;

        /// <summary>
        /// AcctId:
        /// </summary>
        private int m_acctId;

        /// <summary>
        /// AcctDptId:
        /// </summary>
        private int m_acctDptId;

        /// <summary>
        /// Comment:
        /// </summary>
        private string m_comment = String.Empty;

        /// <summary>
        /// AmountFor:
        /// </summary>
        private double m_amountFor;

        /// <summary>
        /// CompId:
        /// </summary>
        private int m_compId;

        public JEntAcctLineDHO() : base() { }

        public int JEntId {
            [DebuggerStepThrough]
            get { return m_jEntId; }
            [DebuggerStepThrough]
            set { m_jEntId = value; }
        }

        public short LineNum
        {
            [DebuggerStepThrough]
            get { return m_lineNum; }
            [DebuggerStepThrough]
            set { m_lineNum = value; }
        }

        public int AcctId {
            [DebuggerStepThrough]
            get { return m_acctId; }
            [DebuggerStepThrough]
            set { m_acctId = value; }
        }

        public int AcctDptId
        {
            [DebuggerStepThrough]
            get { return m_acctDptId; }
            [DebuggerStepThrough]
            set { m_acctDptId = value; }
        }

        public string Comment
        {
            [DebuggerStepThrough]
            get { return m_comment; }
            [DebuggerStepThrough]
            set { m_comment = value; }
        }

        /// <summary>
        /// Backed by m_amountFor; the property and field names differ, so code that works on the
        /// field, such as Equals, must be matched to this property by hand.
        /// </summary>
        public double ForeignAmount
        {
            [DebuggerStepThrough]
            get { return m_amountFor; }
            [DebuggerStepThrough]
            set { m_amountFor = value; }
        }

        public int CompId {
            [DebuggerStepThrough]
            get { return m_compId; }
            [DebuggerStepThrough]
            set { m_compId = value; }
        }

        #region Overrides of EntityDHO

        public override KeyInfoBase Key {
            get { return new KeyInfo<uint>(0); }
        }
        
        /// <summary>
        /// Returns false at the first field that differs, checked after the base comparison; the
        /// cast below relies on base.Equals having returned true for o.
        /// </summary>
        public override bool Equals(object o) 
        {
            if (!base.Equals(o))
                return false;

            JEntAcctLineDHO toObj = (JEntAcctLineDHO) o;

            // Object.Equals boxes both values and compares them by value; for m_comment, two nulls
            // or two equal strings count as a match.
            if (!Object.Equals(m_jEntId, toObj.m_jEntId))
                return false;
            if (!Object.Equals(m_lineNum, toObj.m_lineNum))
                return false;
            if (!Object.Equals(m_acctId, toObj.m_acctId))
                return false;
			if (!Object.Equals(m_acctDptId, toObj.m_acctDptId))
                return false;
            if (!Object.Equals(m_comment, toObj.m_comment))
                return false;
			// For this double, two NaN values count as equal, and 0.0 matches -0.0.
			if (!Object.Equals(m_amountFor, toObj.m_amountFor))
				return false;
            if (!Object.Equals(m_compId, toObj.m_compId))
                return false;
            return true;
        }

        /// <summary>
        /// Uses only the base hash; since Equals requires base.Equals to succeed first, equal
        /// objects still hash alike as long as the base pair is consistent.
        /// </summary>
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns the base clone cast back to this type; no field is set here, so the copy holds
        /// whatever base.Clone copied.
        /// </summary>
        public override object Clone()
        {
            JEntAcctLineDHO o = (JEntAcctLineDHO) base.Clone();

            return o;
        }
        #endregion
    }
}

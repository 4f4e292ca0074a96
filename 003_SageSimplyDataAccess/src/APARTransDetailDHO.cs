namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// This class represents a data holding object (DHO) for the APARTransDetailInfo business table.
    /// </summary>
    [Serializable()]
    public abstract class APARTransDetailDHO : SimplyDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the ID property.</summary>
        private int m_id = 0;

        /// <summary>Internal Storage for the TransID property.</summary>
        private int m_transID;

        /// <summary>Internal Storage for the Date property.</summary>
        private DateTime? m_date;

        /// <summary>Internal Storage for the Amount property.</summary>
        private double m_amount;

        /// <summary>Internal Storage for the AmountHome property.</summary>
        private double m_amtHm;

        /// <summary>Internal Storage for the Source property.</summary>
        private string m_source = string.Empty;

        /// <summary>Internal Storage for the TransType property.</summary>
        private short m_tranType;

        /// <summary>Internal Storage for the BankAcctNumber property.</summary>
        private int m_bnkAcctId;

        /// <summary>Internal Storage for the IsHistTrans property.</summary>
        private bool m_histTran;

        /// <summary>Internal Storage for the IsCreditCardTrans property.</summary>
        private bool m_cCard;

        /// <summary>Internal Storage for the ExchRate property.</summary>
        private double m_exchRate;

        /// <summary>Internal Storage for the ChequeID property.</summary>
        private int m_chqId;

        /// <summary>Internal Storage for the BankDeptID property.</summary>
        private int m_bankDptId;

        /// <summary>Internal Storage for the AmtOwing property.</summary>
        private double m_amtOwg;

        /// <summary>Internal Storage for the IsReversed property.</summary>
        private bool m_reversed;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.  This object cannot be instantiated directly...it must be
        /// derived from.
        /// </summary>
        public APARTransDetailDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of ID.</summary>
        public int ID
        {
            // DebuggerStepThrough makes the debugger step over this accessor and every other
            // accessor marked the same way, so stepping into a caller does not stop inside these
            // one-line bodies. Removing the attribute changes only debugging, not behaviour.
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_id; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_id = value; }
        } 
        
        /// <summary>Gets/sets the value of TransID.</summary>
        public int TransID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_transID; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_transID = value; }
        } 
        
        /// <summary>Gets/sets the value of Date.</summary>
        public DateTime? Date
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_date; }
            // A null date means no value and is kept as such. Equals treats it as a value of its
            // own rather than as a wildcard.
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_date = value; }
        } 
        
        /// <summary>Gets/sets the value of Amount.</summary>
        public double Amount
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_amount; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_amount = value; }
        } 
        
        /// <summary>Gets/sets the value of AmountHome.</summary>
        public double AmountHome
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_amtHm; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_amtHm = value; }
        } 
        
        /// <summary>Gets/sets the value of Source.</summary>
        public string Source
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_source; }
            // The setter stores whatever it is given, including null, which replaces the
            // string.Empty default and then compares unequal to an empty Source in Equals.
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_source = value; }
        } 
        
        /// <summary>Gets/sets the value of TransType.</summary>
        public short TransType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_tranType; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_tranType = value; }
        } 
        
        /// <summary>Gets/sets the value of BankAcctNumber.</summary>
        public int BankAcctNumber
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_bnkAcctId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_bnkAcctId = value; }
        } 
        
        /// <summary>Gets/sets the value of IsHistTrans.</summary>
        public bool IsHistTrans
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_histTran; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_histTran = value; }
        } 
        
        /// <summary>Gets/sets the value of IsCreditCardTrans.</summary>
        public bool IsCreditCardTrans
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_cCard; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_cCard = value; }
        } 
        
        /// <summary>Gets/sets the value of ExchRate.</summary>
        public double ExchRate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_exchRate; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_exchRate = value; }
        } 
        
        /// <summary>Gets/sets the value of ChequeID.</summary>
        public int ChequeID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_chqId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_chqId = value; }
        } 
        
        /// <summary>Gets/sets the value of BankDeptID.</summary>
        public int BankDeptID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_bankDptId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_bankDptId = value; }
        } 
        
        /// <summary>Gets/sets the value of AmtOwing.</summary>
        public double AmtOwing
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_amtOwg; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_amtOwg = value; }
        } 
        
        /// <summary>Gets/sets the value of IsReversed.</summary>
        public bool IsReversed
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_reversed; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_reversed = value; }
        } 
        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo 
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<uint>(0);
            }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// This method compares the specified object to the current object and
        /// returns true if they are the same, or false if they are different.
        /// </summary>
        public override bool Equals(object o)
        {
            // The base comparison runs first, so the cast below is reached only after base.Equals
            // has accepted o. Any false result there ends the comparison before a field is read.
            if(!base.Equals(o))
            {
                return false;
            }

            // The cast is typed to the abstract base, so two instances of different derived types
            // can still reach the field checks if the base comparison lets them through.
            APARTransDetailDHO c = (APARTransDetailDHO)o;

                         
			// Each check returns at the first field that differs, so the order affects only how
			// soon a mismatch is found, never the result. A new field must get its own check here,
			// or two objects differing only in it will compare equal.
			if(!object.Equals(m_id, c.m_id))
				return false;

			if(!object.Equals(m_transID, c.m_transID))
				return false;

			// object.Equals on two nullable dates treats two nulls as equal and a null against any
			// date as unequal. Dates compare by ticks, so the same instant with a different
			// time-of-day part counts as a difference.
			if(!object.Equals(m_date, c.m_date))
				return false;

			// Doubles compare exactly, with no tolerance: 0.1 + 0.2 and 0.3 are unequal here.
			// Through Double.Equals, two NaN values count as equal, and 0.0 equals -0.0.
			if(!object.Equals(m_amount, c.m_amount))
				return false;

			if(!object.Equals(m_amtHm, c.m_amtHm))
				return false;

			// Strings compare ordinally and case-sensitively, so "abc" and "ABC" differ. A null
			// set through the property differs from the string.Empty default.
			if(!object.Equals(m_source, c.m_source))
				return false;

			if(!object.Equals(m_tranType, c.m_tranType))
				return false;

			if(!object.Equals(m_bnkAcctId, c.m_bnkAcctId))
				return false;

			if(!object.Equals(m_histTran, c.m_histTran))
				return false;

			if(!object.Equals(m_cCard, c.m_cCard))
				return false;

			// The exchange rate is a double and is compared exactly like the amounts above, so a
			// rate that is recomputed rather than copied can make otherwise identical rows
			// unequal.
			if(!object.Equals(m_exchRate, c.m_exchRate))
				return false;

			if(!object.Equals(m_chqId, c.m_chqId))
				return false;

			if(!object.Equals(m_bankDptId, c.m_bankDptId))
				return false;

			if(!object.Equals(m_amtOwg, c.m_amtOwg))
				return false;

			if(!object.Equals(m_reversed, c.m_reversed))
				return false;


            // Reaching here means the base accepted o and all fifteen fields matched.
            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the base alone, so two objects equal under the override above
            // must already be equal under base.Equals. That is guaranteed only because the
            // override starts by requiring base.Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a Shallow Copy of the current object.
        /// </summary>
        public override object Clone()
        {
            // No field here holds a mutable reference. The only reference field, Source, is an
            // immutable string, so sharing it through the shallow copy does not tie the copy to
            // the original.
            APARTransDetailDHO c = (APARTransDetailDHO)base.Clone();

            
            return c;
        }
        #endregion
    }
}

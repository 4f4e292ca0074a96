namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// This class represents a data holding object (DHO) for the APARTransInfo business table.
    /// </summary>
    [Serializable()]
    public abstract class APARTransDHO : SimplyDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the ID property.</summary>
        private int m_id = 0;

        /// <summary>Internal Storage for the APARLedgerID property.</summary>
        private int m_aparID;

        /// <summary>Internal Storage for the Date property.</summary>
        private DateTime? m_date;

        /// <summary>Internal Storage for the Source property.</summary>
        private string m_source = string.Empty;

        /// <summary>Internal Storage for the TransType property.</summary>
        private short m_tranType;

        /// <summary>Internal Storage for the PreTaxAmt property.</summary>
        private double m_preTaxAmt;

        /// <summary>Internal Storage for the DiscPercent property.</summary>
        private double m_discPer;

        /// <summary>Internal Storage for the DiscDay property.</summary>
        private short m_discDay;

        /// <summary>Internal Storage for the NetDay property.</summary>
        private short m_netDay;

        /// <summary>Internal Storage for the HasDetail property.</summary>
        private bool m_hasDetail;

        /// <summary>Internal Storage for the NotReceived property.</summary>
        private bool m_notRecd;

        /// <summary>Internal Storage for the DiscBeforeTax property.</summary>
        private bool m_discBfrTx;

        /// <summary>Internal Storage for the IsCash property.</summary>
        private bool m_isCash;

        /// <summary>Internal Storage for the IsForeign property.</summary>
        private bool m_isForCurr;

        /// <summary>Internal Storage for the CurrencyID property.</summary>
        private int m_currncyId;

        /// <summary>Internal Storage for the ExchRate property.</summary>
        private double m_exchRate;

        /// <summary>Internal Storage for the JECashID property.</summary>
        private int m_jECashId;

        /// <summary>Internal Storage for the Reference property.</summary>
        private string m_ref = string.Empty;

        /// <summary>Internal Storage for the OrderID property.</summary>
        private int m_ordId;

        /// <summary>Internal Storage for the PaidType property.</summary>
        private short m_pdType;

        /// <summary>Internal Storage for the CreditCardName property.</summary>
        private string m_creditNam = string.Empty;

        /// <summary>Internal Storage for the IsPrepaidOrderFilled property.</summary>
        private bool m_pPFilled;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.  This object cannot be instantiated directly...it must be
        /// derived from.
        /// </summary>
        public APARTransDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of ID.</summary>
        public int ID
        {
            // DebuggerStepThrough keeps the debugger from stopping inside this and the other
            // simple accessors in the class. It has no effect at run time.
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_id; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_id = value; }
        } 
        
        /// <summary>Gets/sets the value of APARLedgerID.</summary>
        public int APARLedgerID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_aparID; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_aparID = value; }
        } 
        
        /// <summary>Gets/sets the value of Date.</summary>
        public DateTime? Date
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_date; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_date = value; }
        } 
        
        /// <summary>Gets/sets the value of Source.</summary>
        public string Source
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_source; }
            // Null is stored as given. It then replaces the string.Empty default, and Equals tells
            // it apart from an empty string.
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
        
        /// <summary>Gets/sets the value of PreTaxAmt.</summary>
        public double PreTaxAmt
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_preTaxAmt; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_preTaxAmt = value; }
        } 
        
        /// <summary>Gets/sets the value of DiscPercent.</summary>
        public double DiscPercent
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_discPer; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_discPer = value; }
        } 
        
        /// <summary>Gets/sets the value of DiscDay.</summary>
        public short DiscDay
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_discDay; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_discDay = value; }
        } 
        
        /// <summary>Gets/sets the value of NetDay.</summary>
        public short NetDay
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_netDay; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_netDay = value; }
        } 
        
        /// <summary>Gets/sets the value of HasDetail.</summary>
        public bool HasDetail
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_hasDetail; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_hasDetail = value; }
        } 
        
        /// <summary>Gets/sets the value of NotReceived.</summary>
        public bool NotReceived
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_notRecd; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_notRecd = value; }
        } 
        
        /// <summary>Gets/sets the value of DiscBeforeTax.</summary>
        public bool DiscBeforeTax
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_discBfrTx; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_discBfrTx = value; }
        } 
        
        /// <summary>Gets/sets the value of IsCash.</summary>
        public bool IsCash
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_isCash; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_isCash = value; }
        } 
        
        /// <summary>Gets/sets the value of IsForeign.</summary>
        public bool IsForeign
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_isForCurr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_isForCurr = value; }
        } 
        
        /// <summary>Gets/sets the value of CurrencyID.</summary>
        public int CurrencyID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_currncyId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_currncyId = value; }
        } 
        
        /// <summary>Gets/sets the value of ExchRate.</summary>
        public double ExchRate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_exchRate; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_exchRate = value; }
        } 
        
        /// <summary>Gets/sets the value of JECashID.</summary>
        public int JECashID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_jECashId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_jECashId = value; }
        } 
        
        /// <summary>Gets/sets the value of Reference.</summary>
        public string Reference
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_ref; }
            // Reference follows the same rule as Source: null is accepted and differs from empty
            // in Equals.
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_ref = value; }
        } 
        
        /// <summary>Gets/sets the value of OrderID.</summary>
        public int OrderID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_ordId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_ordId = value; }
        } 
        
        /// <summary>Gets/sets the value of PaidType.</summary>
        public short PaidType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_pdType; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_pdType = value; }
        } 
        
        /// <summary>Gets/sets the value of CreditCardName.</summary>
        public string CreditCardName
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_creditNam; }
            // A null CreditCardName is kept as null and compares unequal to the string.Empty
            // default.
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_creditNam = value; }
        } 
        
        /// <summary>Gets/sets the value of IsPrepaidOrderFilled.</summary>
        public bool IsPrepaidOrderFilled
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_pPFilled; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_pPFilled = value; }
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
            // The base check comes first, so the cast below is reached only after base.Equals has
            // accepted o. The base decides everything it compares before any field of this class
            // is examined.
            if(!base.Equals(o))
            {
                return false;
            }

            // The cast targets the abstract type, so any two derived instances that pass the base
            // check are compared field by field below.
            APARTransDHO c = (APARTransDHO)o;

                         
			// Checks stop at the first differing field, so order changes only speed, not the
			// result. Every field added to the class needs a check here, or objects differing only
			// in that field will be reported equal.
			if(!object.Equals(m_id, c.m_id))
				return false;

			if(!object.Equals(m_aparID, c.m_aparID))
				return false;

			// Two null dates are equal, and a null date against a set date is unequal. Set dates
			// compare by exact ticks.
			if(!object.Equals(m_date, c.m_date))
				return false;

			// Ordinal, case-sensitive string comparison. A null Source differs from an empty one,
			// and the same holds for Reference and CreditCardName below.
			if(!object.Equals(m_source, c.m_source))
				return false;

			if(!object.Equals(m_tranType, c.m_tranType))
				return false;

			// Amounts and percentages are doubles compared exactly. For example, a PreTaxAmt of
			// 10.1 read back as 10.100000000000001 makes the objects unequal. Double.Equals treats
			// NaN as equal to NaN.
			if(!object.Equals(m_preTaxAmt, c.m_preTaxAmt))
				return false;

			if(!object.Equals(m_discPer, c.m_discPer))
				return false;

			// Day counts are shorts compared by value once boxed. Both sides box the same type, so
			// no widening or conversion affects the result.
			if(!object.Equals(m_discDay, c.m_discDay))
				return false;

			if(!object.Equals(m_netDay, c.m_netDay))
				return false;

			// The boolean flags compare as plain values. A change to any one flag, such as
			// HasDetail or IsCash, makes the objects unequal.
			if(!object.Equals(m_hasDetail, c.m_hasDetail))
				return false;

			if(!object.Equals(m_notRecd, c.m_notRecd))
				return false;

			if(!object.Equals(m_discBfrTx, c.m_discBfrTx))
				return false;

			if(!object.Equals(m_isCash, c.m_isCash))
				return false;

			if(!object.Equals(m_isForCurr, c.m_isForCurr))
				return false;

			if(!object.Equals(m_currncyId, c.m_currncyId))
				return false;

			// The exchange rate is compared exactly, the same as the amounts, so a rate rounded
			// differently on each side gives a mismatch.
			if(!object.Equals(m_exchRate, c.m_exchRate))
				return false;

			if(!object.Equals(m_jECashId, c.m_jECashId))
				return false;

			if(!object.Equals(m_ref, c.m_ref))
				return false;

			if(!object.Equals(m_ordId, c.m_ordId))
				return false;

			if(!object.Equals(m_pdType, c.m_pdType))
				return false;

			if(!object.Equals(m_creditNam, c.m_creditNam))
				return false;

			if(!object.Equals(m_pPFilled, c.m_pPFilled))
				return false;


            // All twenty-two fields matched after the base accepted o.
            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is taken from the base only. This stays consistent with Equals because
            // Equals returns true only when base.Equals has already returned true, and equal base
            // objects must share a base hash.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a Shallow Copy of the current object.
        /// </summary>
        public override object Clone()
        {
            // The three string fields are immutable, so the references shared by the shallow copy
            // cannot change under either object. Every other field is a value type and is copied
            // outright.
            APARTransDHO c = (APARTransDHO)base.Clone();

            
            return c;
        }
        #endregion
    }
}

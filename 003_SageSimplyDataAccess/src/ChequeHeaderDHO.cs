using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	#region ChequeHeaderDHO
	
	/// <summary>
	/// This definition defines properties and methods for ChequeHeaderDHO
	/// of the ACS database in the ACS Domain.
	/// </summary>
	[Serializable]
	public abstract class ChequeHeaderDHO : SimplyDHO
	{
	    #region Fields
	    
	    /// <summary>
	    /// Numeric, boolean and date fields start at their type defaults (0, false, null). Only the
	    /// string fields below get an explicit initial value.
	    /// </summary>
	    private int m_ledgerID;
	    private int m_pmtType;
	    private Nullable<DateTime> m_date;
	    private int m_bankAcct;
	    private int m_currId;
	    private double m_amount;
	    private double m_homeAmt;
	    private bool m_printed;
	    private bool m_emailed;
	    private bool m_reversed;
	    private short m_printed1;
	    private bool m_entered;
	    private int m_jEntId;
	    private int m_bankDptId;
	    /// <summary>
	    /// Stored as entered. This type never derives it from Amount and AmountHome, and never
	    /// checks it against them.
	    /// </summary>
	    private double m_exchRate;
	    private short m_pdType;
	    private bool m_forDposit;
	    private Nullable<DateTime> m_dposited;
	    private int m_version;
	    private bool m_reversal;
	    private short m_journal;
	    private bool m_invRev;
	    private bool m_dSProc;
	    private int m_dSId;
	    private bool m_salOrder;
	    private bool m_useClicRV;
	    private bool m_rmBPLst;
	    private int m_chqId;
	    /// <summary>
	    /// Strings start as empty rather than null, so a fresh instance compares equal to another
	    /// fresh one. The setters still accept null, and Equals treats null and empty as different
	    /// values.
	    /// </summary>
	    private string m_source = string.Empty;
	    private string m_name = string.Empty;
	    private string m_addr1 = string.Empty;
	    private string m_addr2 = string.Empty;
	    private string m_addr3 = string.Empty;
	    private string m_addr4 = string.Empty;
	    private string m_addr5 = string.Empty;
	    private string m_comment = string.Empty;
	    private string m_user = string.Empty;
	    private string m_crdName = string.Empty;
	    private string m_chqNum = string.Empty;
	    
	    #endregion
	    
	    #region Constructor
	    /// <summary>
	    /// Standard simple class constructor
	    /// </summary>
	    public ChequeHeaderDHO()
	    {
	    }
	    
        #endregion

	    #region Properties
	    
	    /// <summary>
	    /// Gets or sets the LedgerID property
	    /// </summary>
        public int LedgerID
		{
			// DebuggerStepThrough makes the debugger step over these accessors rather than into
			// them. The same attribute is used on every accessor in these types.
			[DebuggerStepThrough()]
			get { return this.m_ledgerID; }
			[DebuggerStepThrough()]
			set { this.m_ledgerID = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the PaymentType property
	    /// </summary>
        public int PaymentType
		{
			[DebuggerStepThrough()]
			get { return this.m_pmtType; }
			[DebuggerStepThrough()]
			set { this.m_pmtType = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Date property
	    /// </summary>
        public Nullable<DateTime> Date
		{
			[DebuggerStepThrough()]
			get { return this.m_date; }
			[DebuggerStepThrough()]
			set { this.m_date = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Source property
	    /// </summary>
        public string Source
		{
			[DebuggerStepThrough()]
			get { return this.m_source; }
			[DebuggerStepThrough()]
			set { this.m_source = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Name property
	    /// </summary>
        public string Name
		{
			[DebuggerStepThrough()]
			get { return this.m_name; }
			[DebuggerStepThrough()]
			set { this.m_name = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Address1 property
	    /// </summary>
        public string Address1
		{
			[DebuggerStepThrough()]
			get { return this.m_addr1; }
			[DebuggerStepThrough()]
			set { this.m_addr1 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Address2 property
	    /// </summary>
        public string Address2
		{
			[DebuggerStepThrough()]
			get { return this.m_addr2; }
			[DebuggerStepThrough()]
			set { this.m_addr2 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Address3 property
	    /// </summary>
        public string Address3
		{
			[DebuggerStepThrough()]
			get { return this.m_addr3; }
			[DebuggerStepThrough()]
			set { this.m_addr3 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Address4 property
	    /// </summary>
        public string Address4
		{
			[DebuggerStepThrough()]
			get { return this.m_addr4; }
			[DebuggerStepThrough()]
			set { this.m_addr4 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Address5 property
	    /// </summary>
        public string Address5
		{
			[DebuggerStepThrough()]
			get { return this.m_addr5; }
			[DebuggerStepThrough()]
			set { this.m_addr5 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Comment property
	    /// </summary>
        public string Comment
		{
			[DebuggerStepThrough()]
			get { return this.m_comment; }
			[DebuggerStepThrough()]
			set { this.m_comment = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the BankAcct property
	    /// </summary>
        public int BankAcct
		{
			[DebuggerStepThrough()]
			get { return this.m_bankAcct; }
			[DebuggerStepThrough()]
			set { this.m_bankAcct = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the CurrencyID property
	    /// </summary>
        public int CurrencyID
		{
			[DebuggerStepThrough()]
			get { return this.m_currId; }
			[DebuggerStepThrough()]
			set { this.m_currId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Amount property
	    /// </summary>
        public double Amount
		{
			[DebuggerStepThrough()]
			get { return this.m_amount; }
			[DebuggerStepThrough()]
			set { this.m_amount = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the AmountHome property
	    /// </summary>
        public double AmountHome
		{
			[DebuggerStepThrough()]
			get { return this.m_homeAmt; }
			[DebuggerStepThrough()]
			set { this.m_homeAmt = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsPrinted property
	    /// </summary>
        public bool IsPrinted
		{
			[DebuggerStepThrough()]
			get { return this.m_printed; }
			[DebuggerStepThrough()]
			set { this.m_printed = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsEmailed property
	    /// </summary>
        public bool IsEmailed
		{
			[DebuggerStepThrough()]
			get { return this.m_emailed; }
			[DebuggerStepThrough()]
			set { this.m_emailed = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsReversed property
	    /// </summary>
        public bool IsReversed
		{
			[DebuggerStepThrough()]
			get { return this.m_reversed; }
			[DebuggerStepThrough()]
			set { this.m_reversed = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the User property
	    /// </summary>
        public string User
		{
			[DebuggerStepThrough()]
			get { return this.m_user; }
			[DebuggerStepThrough()]
			set { this.m_user = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Printed1 property
	    /// </summary>
        public short Printed1
		{
			[DebuggerStepThrough()]
			get { return this.m_printed1; }
			[DebuggerStepThrough()]
			set { this.m_printed1 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsEntered property
	    /// </summary>
        public bool IsEntered
		{
			[DebuggerStepThrough()]
			get { return this.m_entered; }
			[DebuggerStepThrough()]
			set { this.m_entered = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the JourEntID property
	    /// </summary>
        public int JourEntID
		{
			[DebuggerStepThrough()]
			get { return this.m_jEntId; }
			[DebuggerStepThrough()]
			set { this.m_jEntId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the BankDptID property
	    /// </summary>
        public int BankDptID
		{
			[DebuggerStepThrough()]
			get { return this.m_bankDptId; }
			[DebuggerStepThrough()]
			set { this.m_bankDptId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the ExchRate property
	    /// </summary>
        public double ExchRate
		{
			[DebuggerStepThrough()]
			get { return this.m_exchRate; }
			[DebuggerStepThrough()]
			set { this.m_exchRate = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the PaidType property
	    /// </summary>
        public short PaidType
		{
			[DebuggerStepThrough()]
			get { return this.m_pdType; }
			[DebuggerStepThrough()]
			set { this.m_pdType = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the CreditCardName property
	    /// </summary>
        public string CreditCardName
		{
			[DebuggerStepThrough()]
			get { return this.m_crdName; }
			[DebuggerStepThrough()]
			set { this.m_crdName = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsForDeposit property
	    /// </summary>
        public bool IsForDeposit
		{
			[DebuggerStepThrough()]
			get { return this.m_forDposit; }
			[DebuggerStepThrough()]
			set { this.m_forDposit = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Deposited property
	    /// </summary>
        public Nullable<DateTime> Deposited
		{
			[DebuggerStepThrough()]
			get { return this.m_dposited; }
			[DebuggerStepThrough()]
			set { this.m_dposited = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Version property
	    /// </summary>
        public int Version
		{
			[DebuggerStepThrough()]
			get { return this.m_version; }
			[DebuggerStepThrough()]
			set { this.m_version = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsReversal property
	    /// </summary>
        public bool IsReversal
		{
			[DebuggerStepThrough()]
			get { return this.m_reversal; }
			[DebuggerStepThrough()]
			set { this.m_reversal = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the JournalType property
	    /// </summary>
        public short JournalType
		{
			[DebuggerStepThrough()]
			get { return this.m_journal; }
			[DebuggerStepThrough()]
			set { this.m_journal = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsInvReversed property
	    /// </summary>
        public bool IsInvReversed
		{
			[DebuggerStepThrough()]
			get { return this.m_invRev; }
			[DebuggerStepThrough()]
			set { this.m_invRev = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the ChequeNumber property
	    /// </summary>
        public string ChequeNumber
		{
			[DebuggerStepThrough()]
			get { return this.m_chqNum; }
			[DebuggerStepThrough()]
			set { this.m_chqNum = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsDSlipProcessed property
	    /// </summary>
        public bool IsDSlipProcessed
		{
			[DebuggerStepThrough()]
			get { return this.m_dSProc; }
			[DebuggerStepThrough()]
			set { this.m_dSProc = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the DSlipID property
	    /// </summary>
        public int DSlipID
		{
			[DebuggerStepThrough()]
			get { return this.m_dSId; }
			[DebuggerStepThrough()]
			set { this.m_dSId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the IsSalOrder property
	    /// </summary>
        public bool IsSalOrder
		{
			[DebuggerStepThrough()]
			get { return this.m_salOrder; }
			[DebuggerStepThrough()]
			set { this.m_salOrder = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the UseClicRev property
	    /// </summary>
        public bool UseClicRev
		{
			[DebuggerStepThrough()]
			get { return this.m_useClicRV; }
			[DebuggerStepThrough()]
			set { this.m_useClicRV = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the RemovedFromBatchPrinting property
	    /// </summary>
        public bool RemovedFromBatchPrinting
		{
			[DebuggerStepThrough()]
			get { return this.m_rmBPLst; }
			[DebuggerStepThrough()]
			set { this.m_rmBPLst = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the ChequeID property
	    /// </summary>
        public int ChequeID
		{
			[DebuggerStepThrough()]
			get { return this.m_chqId; }
			[DebuggerStepThrough()]
			set { this.m_chqId = value; }
		}
		
		#endregion
		
		#region Methods
		/// <summary>
		/// Returns the key as a KeyInfoBase representing the value of the DBObject
		/// </summary>
		public override KeyInfoBase Key
		{
		    // Every instance returns a new key built from 0, whatever its field values. Code that
		    // tells records apart by Key cannot do so with this type.
		    get { return new KeyInfo<uint>(0); }
		}
		/// <summary>
		/// Tests whether DBObject is equal to the given object
		/// </summary>
        /// <param name="o">The object to compare with</param>
        /// <returns>True if equal</returns>
		public override bool Equals(object o)
		{
			// Runs the base comparison first. A false result there ends the test before any field
			// here is read.
			if (!base.Equals(o))
			{
				return false;
			}
		
		    // This cast relies on base.Equals having returned false for anything that is not a
		    // ChequeHeaderDHO. If o were of another type, the cast would throw
		    // InvalidCastException instead of returning false.
		    ChequeHeaderDHO oChequeHeaderDHO = (ChequeHeaderDHO)o;

			// object.Equals boxes each value type and uses its own Equals. For int, short and
			// bool, that means a plain value match.
			if (!object.Equals(m_ledgerID, oChequeHeaderDHO.m_ledgerID)) {return false;}
			if (!object.Equals(m_pmtType, oChequeHeaderDHO.m_pmtType)) {return false;}
			// Two null dates are equal, and a null date never equals a set one. DateTime.Equals
			// compares ticks only, so two dates with the same ticks but a different Kind count as
			// equal.
			if (!object.Equals(m_date, oChequeHeaderDHO.m_date)) {return false;}
			// String comparison is ordinal and case-sensitive, so "abc" and "ABC" differ. Trailing
			// spaces also count.
			if (!object.Equals(m_source, oChequeHeaderDHO.m_source)) {return false;}
			if (!object.Equals(m_name, oChequeHeaderDHO.m_name)) {return false;}
			if (!object.Equals(m_addr1, oChequeHeaderDHO.m_addr1)) {return false;}
			if (!object.Equals(m_addr2, oChequeHeaderDHO.m_addr2)) {return false;}
			if (!object.Equals(m_addr3, oChequeHeaderDHO.m_addr3)) {return false;}
			if (!object.Equals(m_addr4, oChequeHeaderDHO.m_addr4)) {return false;}
			if (!object.Equals(m_addr5, oChequeHeaderDHO.m_addr5)) {return false;}
			if (!object.Equals(m_comment, oChequeHeaderDHO.m_comment)) {return false;}
			if (!object.Equals(m_bankAcct, oChequeHeaderDHO.m_bankAcct)) {return false;}
			if (!object.Equals(m_currId, oChequeHeaderDHO.m_currId)) {return false;}
			// Doubles are compared exactly. For example, 0.1 + 0.2 does not equal 0.3 here, so an
			// amount rebuilt by arithmetic can make two otherwise identical records unequal.
			// Double.Equals treats NaN as equal to NaN.
			if (!object.Equals(m_amount, oChequeHeaderDHO.m_amount)) {return false;}
			if (!object.Equals(m_homeAmt, oChequeHeaderDHO.m_homeAmt)) {return false;}
			if (!object.Equals(m_printed, oChequeHeaderDHO.m_printed)) {return false;}
			if (!object.Equals(m_emailed, oChequeHeaderDHO.m_emailed)) {return false;}
			if (!object.Equals(m_reversed, oChequeHeaderDHO.m_reversed)) {return false;}
			if (!object.Equals(m_user, oChequeHeaderDHO.m_user)) {return false;}
			if (!object.Equals(m_printed1, oChequeHeaderDHO.m_printed1)) {return false;}
			if (!object.Equals(m_entered, oChequeHeaderDHO.m_entered)) {return false;}
			if (!object.Equals(m_jEntId, oChequeHeaderDHO.m_jEntId)) {return false;}
			if (!object.Equals(m_bankDptId, oChequeHeaderDHO.m_bankDptId)) {return false;}
			// The exchange rate is compared exactly, with the same double rules as the amounts.
			if (!object.Equals(m_exchRate, oChequeHeaderDHO.m_exchRate)) {return false;}
			if (!object.Equals(m_pdType, oChequeHeaderDHO.m_pdType)) {return false;}
			if (!object.Equals(m_crdName, oChequeHeaderDHO.m_crdName)) {return false;}
			if (!object.Equals(m_forDposit, oChequeHeaderDHO.m_forDposit)) {return false;}
			if (!object.Equals(m_dposited, oChequeHeaderDHO.m_dposited)) {return false;}
			// Version takes part in equality, so two copies of a record differ once either one's
			// version changes.
			if (!object.Equals(m_version, oChequeHeaderDHO.m_version)) {return false;}
			if (!object.Equals(m_reversal, oChequeHeaderDHO.m_reversal)) {return false;}
			if (!object.Equals(m_journal, oChequeHeaderDHO.m_journal)) {return false;}
			if (!object.Equals(m_invRev, oChequeHeaderDHO.m_invRev)) {return false;}
			if (!object.Equals(m_chqNum, oChequeHeaderDHO.m_chqNum)) {return false;}
			if (!object.Equals(m_dSProc, oChequeHeaderDHO.m_dSProc)) {return false;}
			if (!object.Equals(m_dSId, oChequeHeaderDHO.m_dSId)) {return false;}
			if (!object.Equals(m_salOrder, oChequeHeaderDHO.m_salOrder)) {return false;}
			if (!object.Equals(m_useClicRV, oChequeHeaderDHO.m_useClicRV)) {return false;}
			if (!object.Equals(m_rmBPLst, oChequeHeaderDHO.m_rmBPLst)) {return false;}
			if (!object.Equals(m_chqId, oChequeHeaderDHO.m_chqId)) {return false;}
			
			// Reached only when the base comparison and every field listed above match. A field
			// added to this type must also get a line above, or changes to it will not make two
			// records unequal.
			return true;
		}
		/// <summary>
		/// Evaluates a hash-code for the current instance
		/// </summary>
        /// <returns>Integer hash-code for the object</returns>
		public override int GetHashCode()
		{
			// The hash comes from the base type alone, and no field of this type feeds it. This
			// keeps the hash stable while properties change. Objects equal under Equals must still
			// produce equal hashes, which depends on the base hash.
			return base.GetHashCode();
		}
		/// <summary>
		/// Returns a clone of the existing item without a shared reference
		/// </summary>
        /// <returns>Clone of item</returns>
		public override object Clone()
		{
		    // Only the base copy is made and then cast. All fields here are value types or
		    // immutable strings, so the copy shares nothing that can be mutated. A mutable
		    // reference field added later would need its own copy here.
		    ChequeHeaderDHO oClonedChequeHeaderDHO = (ChequeHeaderDHO)base.Clone();
			return oClonedChequeHeaderDHO;
		}
		#endregion
	}
	#endregion
}

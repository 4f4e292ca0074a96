using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	#region APARLedgerDHO
	
	/// <summary>
	/// This definition defines properties and methods for APARLedgerDHO
	/// of the ACS database in the ACS Domain.
	/// </summary>
	[Serializable]
	public abstract class APARLedgerDHO : LedgerDHO
	{
	    #region Fields
	    
	    /// <summary>
	    /// Amount fields are doubles, and Equals compares them exactly.
	    /// </summary>
	    private double m_amtYtd;
	    private double m_lastYrAmt;
	    private double m_discPay;
	    private short m_discDay;
	    private short m_netDay;
	    private bool m_statement;
	    private bool m_contOnChq;
	    private double m_amtYtdHm;
	    private double m_amtLYHm;
	    private bool m_used;
	    /// <summary>
	    /// Kept separately from any currency field in the base type. Equals compares it here on its
	    /// own.
	    /// </summary>
	    private int m_currncyId;
	    private bool m_memInToDo;
	    private int m_acDef;
	    private int m_dpDef;
	    private int m_dfltDptId;
	    private int m_invLocId;
	    /// <summary>
	    /// Null means the date is not set. Equals treats two null dates as equal.
	    /// </summary>
	    private Nullable<DateTime> m_since;
	    private Nullable<DateTime> m_lastInvoice;
	    private bool m_syncOL;
	    private int m_compId;
	    private short m_langPref;
	    private bool m_emailForm;
	    private bool m_emailCnfm;
	    private bool m_useSimply;
	    private bool m_useMyItem;
	    private int m_taxCode;
	    private int m_modVer;
	    /// <summary>
	    /// Strings start as empty rather than null. Null and empty compare as different values.
	    /// </summary>
	    private string m_cntcName = string.Empty;
	    private string m_street1 = string.Empty;
	    private string m_street2 = string.Empty;
	    private string m_city = string.Empty;
	    private string m_provState = string.Empty;
	    private string m_country = string.Empty;
	    private string m_postalZip = string.Empty;
	    private string m_phone1 = string.Empty;
	    private string m_phone2 = string.Empty;
	    private string m_fax = string.Empty;
	    private string m_webSite = string.Empty;
	    private string m_email = string.Empty;
	    
	    #endregion
	    
	    #region Constructor
	    /// <summary>
	    /// Standard simple class constructor
	    /// </summary>
	    public APARLedgerDHO()
	    {
	    }
	    
        #endregion

	    #region Properties
	    
	    /// <summary>
	    /// Gets or sets the Contact property
	    /// </summary>
        public string Contact
		{
			[DebuggerStepThrough()]
			get { return this.m_cntcName; }
			[DebuggerStepThrough()]
			set { this.m_cntcName = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Street1 property
	    /// </summary>
        public string Street1
		{
			[DebuggerStepThrough()]
			get { return this.m_street1; }
			[DebuggerStepThrough()]
			set { this.m_street1 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Street2 property
	    /// </summary>
        public string Street2
		{
			[DebuggerStepThrough()]
			get { return this.m_street2; }
			[DebuggerStepThrough()]
			set { this.m_street2 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the City property
	    /// </summary>
        public string City
		{
			[DebuggerStepThrough()]
			get { return this.m_city; }
			[DebuggerStepThrough()]
			set { this.m_city = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the ProvState property
	    /// </summary>
        public string ProvState
		{
			[DebuggerStepThrough()]
			get { return this.m_provState; }
			[DebuggerStepThrough()]
			set { this.m_provState = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Country property
	    /// </summary>
        public string Country
		{
			[DebuggerStepThrough()]
			get { return this.m_country; }
			[DebuggerStepThrough()]
			set { this.m_country = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the PostalZip property
	    /// </summary>
        public string PostalZip
		{
			[DebuggerStepThrough()]
			get { return this.m_postalZip; }
			[DebuggerStepThrough()]
			set { this.m_postalZip = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Phone1 property
	    /// </summary>
        public string Phone1
		{
			[DebuggerStepThrough()]
			get { return this.m_phone1; }
			[DebuggerStepThrough()]
			set { this.m_phone1 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Phone2 property
	    /// </summary>
        public string Phone2
		{
			[DebuggerStepThrough()]
			get { return this.m_phone2; }
			[DebuggerStepThrough()]
			set { this.m_phone2 = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Fax property
	    /// </summary>
        public string Fax
		{
			[DebuggerStepThrough()]
			get { return this.m_fax; }
			[DebuggerStepThrough()]
			set { this.m_fax = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the AmountYtd property
	    /// </summary>
        public double AmountYtd
		{
			[DebuggerStepThrough()]
			get { return this.m_amtYtd; }
			[DebuggerStepThrough()]
			set { this.m_amtYtd = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the LastYrAmt property
	    /// </summary>
        public double LastYrAmt
		{
			[DebuggerStepThrough()]
			get { return this.m_lastYrAmt; }
			[DebuggerStepThrough()]
			set { this.m_lastYrAmt = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the DiscPercent property
	    /// </summary>
        public double DiscPercent
		{
			[DebuggerStepThrough()]
			get { return this.m_discPay; }
			[DebuggerStepThrough()]
			set { this.m_discPay = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the DiscountDay property
	    /// </summary>
        public short DiscountDay
		{
			[DebuggerStepThrough()]
			get { return this.m_discDay; }
			[DebuggerStepThrough()]
			set { this.m_discDay = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the NetDay property
	    /// </summary>
        public short NetDay
		{
			[DebuggerStepThrough()]
			get { return this.m_netDay; }
			[DebuggerStepThrough()]
			set { this.m_netDay = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Statement property
	    /// </summary>
        public bool Statement
		{
			[DebuggerStepThrough()]
			get { return this.m_statement; }
			[DebuggerStepThrough()]
			set { this.m_statement = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the ContactOnCheck property
	    /// </summary>
        public bool ContactOnCheck
		{
			[DebuggerStepThrough()]
			get { return this.m_contOnChq; }
			[DebuggerStepThrough()]
			set { this.m_contOnChq = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the AmountYtdHome property
	    /// </summary>
        public double AmountYtdHome
		{
			[DebuggerStepThrough()]
			get { return this.m_amtYtdHm; }
			[DebuggerStepThrough()]
			set { this.m_amtYtdHm = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the AmountLYHome property
	    /// </summary>
        public double AmountLYHome
		{
			[DebuggerStepThrough()]
			get { return this.m_amtLYHm; }
			[DebuggerStepThrough()]
			set { this.m_amtLYHm = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Used property
	    /// </summary>
        public bool Used
		{
			[DebuggerStepThrough()]
			get { return this.m_used; }
			[DebuggerStepThrough()]
			set { this.m_used = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the CurrencyID property
	    /// </summary>
        public int CurrencyID
		{
			[DebuggerStepThrough()]
			get { return this.m_currncyId; }
			[DebuggerStepThrough()]
			set { this.m_currncyId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the MemoInToDo property
	    /// </summary>
        public bool MemoInToDo
		{
			[DebuggerStepThrough()]
			get { return this.m_memInToDo; }
			[DebuggerStepThrough()]
			set { this.m_memInToDo = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the DefaultAcctNum property
	    /// </summary>
        public int DefaultAcctNum
		{
			[DebuggerStepThrough()]
			get { return this.m_acDef; }
			[DebuggerStepThrough()]
			set { this.m_acDef = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the DefaultAcctDeptID property
	    /// </summary>
        public int DefaultAcctDeptID
		{
			[DebuggerStepThrough()]
			get { return this.m_dpDef; }
			[DebuggerStepThrough()]
			set { this.m_dpDef = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the DefaultDeptID property
	    /// </summary>
        public int DefaultDeptID
		{
			[DebuggerStepThrough()]
			get { return this.m_dfltDptId; }
			[DebuggerStepThrough()]
			set { this.m_dfltDptId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the InvtLocationID property
	    /// </summary>
        public int InvtLocationID
		{
			[DebuggerStepThrough()]
			get { return this.m_invLocId; }
			[DebuggerStepThrough()]
			set { this.m_invLocId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Since property
	    /// </summary>
        public Nullable<DateTime> Since
		{
			[DebuggerStepThrough()]
			get { return this.m_since; }
			[DebuggerStepThrough()]
			set { this.m_since = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the LastInvoice property
	    /// </summary>
        public Nullable<DateTime> LastInvoice
		{
			[DebuggerStepThrough()]
			get { return this.m_lastInvoice; }
			[DebuggerStepThrough()]
			set { this.m_lastInvoice = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the SyncOutLook property
	    /// </summary>
        public bool SyncOutLook
		{
			[DebuggerStepThrough()]
			get { return this.m_syncOL; }
			[DebuggerStepThrough()]
			set { this.m_syncOL = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the CompID property
	    /// </summary>
        public int CompID
		{
			[DebuggerStepThrough()]
			get { return this.m_compId; }
			[DebuggerStepThrough()]
			set { this.m_compId = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the LanguagePref property
	    /// </summary>
        public short LanguagePref
		{
			[DebuggerStepThrough()]
			get { return this.m_langPref; }
			[DebuggerStepThrough()]
			set { this.m_langPref = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the EmailForms property
	    /// </summary>
        public bool EmailForms
		{
			[DebuggerStepThrough()]
			get { return this.m_emailForm; }
			[DebuggerStepThrough()]
			set { this.m_emailForm = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the EmailConfirm property
	    /// </summary>
        public bool EmailConfirm
		{
			[DebuggerStepThrough()]
			get { return this.m_emailCnfm; }
			[DebuggerStepThrough()]
			set { this.m_emailCnfm = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the UseSimply property
	    /// </summary>
        public bool UseSimply
		{
			[DebuggerStepThrough()]
			get { return this.m_useSimply; }
			[DebuggerStepThrough()]
			set { this.m_useSimply = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the UseMyItemNumber property
	    /// </summary>
        public bool UseMyItemNumber
		{
			[DebuggerStepThrough()]
			get { return this.m_useMyItem; }
			[DebuggerStepThrough()]
			set { this.m_useMyItem = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the WebSite property
	    /// </summary>
        public string WebSite
		{
			[DebuggerStepThrough()]
			get { return this.m_webSite; }
			[DebuggerStepThrough()]
			set { this.m_webSite = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the Email property
	    /// </summary>
        public string Email
		{
			[DebuggerStepThrough()]
			get { return this.m_email; }
			[DebuggerStepThrough()]
			set { this.m_email = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the TaxCodeID property
	    /// </summary>
        public int TaxCodeID
		{
			[DebuggerStepThrough()]
			get { return this.m_taxCode; }
			[DebuggerStepThrough()]
			set { this.m_taxCode = value; }
		}
		
	    /// <summary>
	    /// Gets or sets the PDAModVer property
	    /// </summary>
        public int PDAModVer
		{
			[DebuggerStepThrough()]
			get { return this.m_modVer; }
			[DebuggerStepThrough()]
			set { this.m_modVer = value; }
		}
		
		#endregion
		
		#region Methods
		/// <summary>
		/// Returns the key as a KeyInfoBase representing the value of the DBObject
		/// </summary>
		public override KeyInfoBase Key
		{
		    // Every instance returns a new key built from 0, whatever its field values.
		    get { return new KeyInfo<uint>(0); }
		}
		/// <summary>
		/// Tests whether DBObject is equal to the given object
		/// </summary>
        /// <param name="o">The object to compare with</param>
        /// <returns>True if equal</returns>
		public override bool Equals(object o)
		{
			// The LedgerDHO comparison runs first. A false result there ends the test.
			if (!base.Equals(o))
			{
				return false;
			}
		
		    // This cast relies on base.Equals having returned false for anything that is not an
		    // APARLedgerDHO. Otherwise it throws InvalidCastException.
		    APARLedgerDHO oAPARLedgerDHO = (APARLedgerDHO)o;

			// Contact and address strings compare ordinal and case-sensitive, so "Main St" and
			// "main st" differ.
			if (!object.Equals(m_cntcName, oAPARLedgerDHO.m_cntcName)) {return false;}
			if (!object.Equals(m_street1, oAPARLedgerDHO.m_street1)) {return false;}
			if (!object.Equals(m_street2, oAPARLedgerDHO.m_street2)) {return false;}
			if (!object.Equals(m_city, oAPARLedgerDHO.m_city)) {return false;}
			if (!object.Equals(m_provState, oAPARLedgerDHO.m_provState)) {return false;}
			if (!object.Equals(m_country, oAPARLedgerDHO.m_country)) {return false;}
			if (!object.Equals(m_postalZip, oAPARLedgerDHO.m_postalZip)) {return false;}
			if (!object.Equals(m_phone1, oAPARLedgerDHO.m_phone1)) {return false;}
			if (!object.Equals(m_phone2, oAPARLedgerDHO.m_phone2)) {return false;}
			if (!object.Equals(m_fax, oAPARLedgerDHO.m_fax)) {return false;}
			// Year-to-date doubles are compared exactly. A total rebuilt by summing in a different
			// order can differ in its last bits and make the records unequal.
			if (!object.Equals(m_amtYtd, oAPARLedgerDHO.m_amtYtd)) {return false;}
			if (!object.Equals(m_lastYrAmt, oAPARLedgerDHO.m_lastYrAmt)) {return false;}
			if (!object.Equals(m_discPay, oAPARLedgerDHO.m_discPay)) {return false;}
			if (!object.Equals(m_discDay, oAPARLedgerDHO.m_discDay)) {return false;}
			if (!object.Equals(m_netDay, oAPARLedgerDHO.m_netDay)) {return false;}
			if (!object.Equals(m_statement, oAPARLedgerDHO.m_statement)) {return false;}
			if (!object.Equals(m_contOnChq, oAPARLedgerDHO.m_contOnChq)) {return false;}
			if (!object.Equals(m_amtYtdHm, oAPARLedgerDHO.m_amtYtdHm)) {return false;}
			if (!object.Equals(m_amtLYHm, oAPARLedgerDHO.m_amtLYHm)) {return false;}
			if (!object.Equals(m_used, oAPARLedgerDHO.m_used)) {return false;}
			if (!object.Equals(m_currncyId, oAPARLedgerDHO.m_currncyId)) {return false;}
			if (!object.Equals(m_memInToDo, oAPARLedgerDHO.m_memInToDo)) {return false;}
			if (!object.Equals(m_acDef, oAPARLedgerDHO.m_acDef)) {return false;}
			if (!object.Equals(m_dpDef, oAPARLedgerDHO.m_dpDef)) {return false;}
			if (!object.Equals(m_dfltDptId, oAPARLedgerDHO.m_dfltDptId)) {return false;}
			if (!object.Equals(m_invLocId, oAPARLedgerDHO.m_invLocId)) {return false;}
			// Two null dates match, and a null date never matches a set one. DateTime equality
			// ignores Kind.
			if (!object.Equals(m_since, oAPARLedgerDHO.m_since)) {return false;}
			if (!object.Equals(m_lastInvoice, oAPARLedgerDHO.m_lastInvoice)) {return false;}
			if (!object.Equals(m_syncOL, oAPARLedgerDHO.m_syncOL)) {return false;}
			if (!object.Equals(m_compId, oAPARLedgerDHO.m_compId)) {return false;}
			if (!object.Equals(m_langPref, oAPARLedgerDHO.m_langPref)) {return false;}
			if (!object.Equals(m_emailForm, oAPARLedgerDHO.m_emailForm)) {return false;}
			if (!object.Equals(m_emailCnfm, oAPARLedgerDHO.m_emailCnfm)) {return false;}
			if (!object.Equals(m_useSimply, oAPARLedgerDHO.m_useSimply)) {return false;}
			if (!object.Equals(m_useMyItem, oAPARLedgerDHO.m_useMyItem)) {return false;}
			if (!object.Equals(m_webSite, oAPARLedgerDHO.m_webSite)) {return false;}
			if (!object.Equals(m_email, oAPARLedgerDHO.m_email)) {return false;}
			if (!object.Equals(m_taxCode, oAPARLedgerDHO.m_taxCode)) {return false;}
			// A field added to this type must also get a line in this list, or Equals will ignore
			// it.
			if (!object.Equals(m_modVer, oAPARLedgerDHO.m_modVer)) {return false;}
			
			// Reached only when the base comparison and every field listed above match.
			return true;
		}
		/// <summary>
		/// Evaluates a hash-code for the current instance
		/// </summary>
        /// <returns>Integer hash-code for the object</returns>
		public override int GetHashCode()
		{
			// No ledger field feeds the hash, so editing properties leaves it unchanged. Objects
			// equal under Equals must still produce equal hashes, which depends on the base hash.
			return base.GetHashCode();
		}
		/// <summary>
		/// Returns a clone of the existing item without a shared reference
		/// </summary>
        /// <returns>Clone of item</returns>
		public override object Clone()
		{
		    APARLedgerDHO oClonedAPARLedgerDHO = (APARLedgerDHO)base.Clone();
			// The base clone copies all fields. Strings are immutable, so sharing them between the
			// original and the copy is harmless. A mutable reference field added later would need
			// its own copy here.
			return oClonedAPARLedgerDHO;
		}
		#endregion
	}
	#endregion
}

using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Transactions;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.DataAccess
{ 
	/// <summary>
	/// Serializable so a receipt can be copied or sent as a whole, which means every field,
	/// including a loaded line list, must itself be serializable.
	/// </summary>
	[Serializable]
	public class RcEntryPurDHO : RcEntryHeaderDHO
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the RcEntryPurDHO class.
		/// </summary>
		public RcEntryPurDHO()
		{
		}

		/// <summary>
		/// Initializes a new instance of the RcEntryPurDHO class.
		/// </summary>
		/// <param name="id">The ID of the transaction.</param>
		public RcEntryPurDHO(int id)
		{
			ID = id;
		}
		#endregion

		#region Properties
		#region High-Level properties
		/// <summary>
		/// Gets or sets the Vendor ID of this receipt.
		/// </summary>
		public int VenId
		{
			get { return m_venId; }
			set { m_venId = value; }
		}

		/// <summary>
		/// Gets or sets the contact of this receipt.
		/// </summary>
		public string Contact
		{
			get { return m_contact; }
			set { m_contact = value; }
		}

		/// <summary>
		/// Gets or sets the first address line of this receipt.
		/// </summary>
		public string Address1
		{
			get { return m_address1; }
			set { m_address1 = value; }
		}

		/// <summary>
		/// Gets or sets the second address line of this receipt.
		/// </summary>
		public string Address2
		{
			get { return m_address2; }
			set { m_address2 = value; }
		}

		/// <summary>
		/// Gets or sets the third address line of this receipt.
		/// </summary>
		public string Address3
		{
			get { return m_address3; }
			set { m_address3 = value; }
		}

		/// <summary>
		/// Gets or sets the fourth address line of this receipt.
		/// </summary>
		public string Address4
		{
			get { return m_address4; }
			set { m_address4 = value; }
		}

		/// <summary>
		/// Gets or sets the Ship To 1 of this receipt.
		/// </summary>
		public string ShipTo1
		{
			get { return m_shipTo1; }
			set { m_shipTo1 = value; }
		}

		/// <summary>
		/// Gets or sets the Ship To 2 of this receipt.
		/// </summary>
		public string ShipTo2
		{
			get { return m_shipTo2; }
			set { m_shipTo2 = value; }
		}

		/// <summary>
		/// Gets or sets the Ship To 3 of this receipt.
		/// </summary>
		public string ShipTo3
		{
			get { return m_shipTo3; }
			set { m_shipTo3 = value; }
		}

		/// <summary>
		/// Gets or sets the Ship To 4 of this receipt.
		/// </summary>
		public string ShipTo4
		{
			get { return m_shipTo4; }
			set { m_shipTo4 = value; }
		}

		/// <summary>
		/// Gets or sets the Ship To 5 of this receipt.
		/// </summary>
		public string ShipTo5
		{
			get { return m_shipTo5; }
			set { m_shipTo5 = value; }
		}

		/// <summary>
		/// Gets or sets the Ship To 6 of this receipt.
		/// </summary>
		public string ShipTo6
		{
			get { return m_shipTo6; }
			set { m_shipTo6 = value; }
		}

		/// <summary>
		/// Gets or sets the Cash Purchase of this receipt.
		/// </summary>
		public bool CashPur
		{
			get { return m_cashPur; }
			set { m_cashPur = value; }
		}

		/// <summary>
		/// Gets or sets the One Time of this receipt.
		/// </summary>
		public bool OneTime
		{
			get { return m_oneTime; }
			set { m_oneTime = value; }
		}

		/// <summary>
		/// Gets or sets the Purchase Order of this receipt.
		/// </summary>
		public bool PO
		{
			get { return m_pO; }
			set { m_pO = value; }
		}

		/// <summary>
		/// Gets or sets the Quote of this receipt.
		/// </summary>
		public bool Quote
		{
			get { return m_quote; }
			set { m_quote = value; }
		}

		/// <summary>
		/// Gets or sets the Prev Paid by Cash of this receipt.
		/// </summary>
		public bool PdByCash
		{
			get { return m_pdByCash; }
			set { m_pdByCash = value; }
		}

		/// <summary>
		/// Gets or sets the Prev Paid by Credit Card of this receipt.
		/// </summary>
		public bool PdByCC
		{
			get { return m_pdByCC; }
			set { m_pdByCC = value; }
		}

		/// <summary>
		/// Gets or sets the Discount Percentage of this receipt.
		/// </summary>
		public double DiscPer
		{
			get { return m_discPer; }
			set { m_discPer = value; }
		}

		/// <summary>
		/// Gets or sets the Discount Days of this receipt.
		/// </summary>
		public short DiscDay
		{
			get { return m_discDay; }
			set { m_discDay = value; }
		}

		/// <summary>
		/// Gets or sets the Net Days of this receipt.
		/// </summary>
		public short NetDay
		{
			get { return m_netDay; }
			set { m_netDay = value; }
		}

		/// <summary>
		/// Gets or sets the Amount to Disc figure of this receipt.
		/// </summary>
		public double DiscAmt
		{
			get { return m_discAmt; }
			set { m_discAmt = value; }
		}

		/// <summary>
		/// Gets or sets the Shipper name of this receipt.
		/// </summary>
		/// <remarks>This is required for Freight Out entries.</remarks>
		public string Shipper
		{
		    get { return m_shipper; }
		    set { m_shipper = value; }
		}

		/// <summary>
		/// Gets or sets the Credit Card Name of this receipt.
		/// </summary>
		public string CCName
		{
		    get { return m_cCName; }
		    set { m_cCName = value; }
		}

		/// <summary>
		/// Gets or sets the Use Foreign Currency of this receipt.
		/// </summary>
		public bool UseFCurr
		{
			get { return m_useFCurr; }
			set { m_useFCurr = value; }
		}

		/// <summary>
		/// Gets or sets the Currency ID of this receipt.
		/// </summary>
		public int CurrncyId
		{
			get { return m_currncyId; }
			set { m_currncyId = value; }
		}

		/// <summary>
		/// Gets or sets the Exchange Rate of this receipt.
		/// </summary>
		public double ExchRate
		{
			get { return m_exchRate; }
			set { m_exchRate = value; }
		}

		/// <summary>
		/// Gets or sets the Bank Account ID of this receipt.
		/// </summary>
		public int BankActId
		{
			get { return m_bankActId; }
			set { m_bankActId = value; }
		}

		/// <summary>
		/// Gets or sets the One Time Name of this receipt.
		/// </summary>
		public string OneTmName
		{
			get { return m_oneTmName; }
			set { m_oneTmName = value; }
		}

		/// <summary>
		/// Gets or sets the Store Duty only of this receipt.
		/// </summary>
		public bool StoreDuty
		{
		    get { return m_storeDuty; }
		    set { m_storeDuty = value; }
		}

		/// <summary>
		/// Gets or sets the Bank Department ID of this receipt.
		/// </summary>
		public int BankDptId
		{
			get { return m_bankDptId; }
			set { m_bankDptId = value; }
		}

		/// <summary>
		/// Gets or sets the Allocate Freight to All Accounts of this receipt.
		/// </summary>
		public bool AlocToAll
		{
			get { return m_alocToAll; }
			set { m_alocToAll = value; }
		}

		/// <summary>
		/// Gets or sets the Inventory Location ID of this receipt.
		/// </summary>
		public int InvLocId
		{
			get { return m_invLocId; }
			set { m_invLocId = value; }
		}

		/// <summary>
		/// Gets or sets the Template type of this receipt.
		/// </summary>
		public short TmplType
		{
			get { return m_tmplType; }
			set { m_tmplType = value; }
		}

		/// <summary>
		/// Gets or sets the Language preference of this receipt.
		/// </summary>
		public short LangPref
		{
			get { return m_langPref; }
			set { m_langPref = value; }
		}
        #endregion

        #region Collection Proxy Properties
		/// <summary>
		/// Gets a value indicating whether the collection of Purchase Account lines has been loaded.
		/// </summary>
		public bool HasPurAccountLinesBeenLoaded
		{
			// Checks the field directly so asking never triggers the load that the PurAccountLines
			// getter would.
			get { return (null != m_purAccountLines); }
		}

		/// <summary>
		/// Gets a child list of the RcEntryPurLinesDHO objects.
		/// </summary>
		public EntityDHOList PurAccountLines
        {
            get
            {
				// The line list is built on first read only, bound to a data source for this
				// receipt; until then the field stays null and the lines are not fetched.
				if (null == m_purAccountLines)
				{
					m_purAccountLines = new EntityDHOList(new RcEntryPurLineDHODataSource(this));
				}
                return m_purAccountLines;
            }
        }
        #endregion
        #endregion
        #region Implementation
		#region Overriden methods
		/// <summary>
	    /// Gets the key associated with the RcEntryPurDHO
	    /// </summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo<int>(this.ID); }
		}

		/// <summary>
		/// Determines whether two RcEntryPurDHO instances are equal.
		/// </summary>
		/// <param name="o">The value to compare with the current RcEntryPurDHO instance.</param>
		public override bool Equals(object o)
		{
			// The base check is relied on to reject null and objects of another type; only after
			// it passes is the cast below assumed to succeed.
			if (!base.Equals(o))
			{
				return false;
			}

			RcEntryPurDHO other = (RcEntryPurDHO)o;

			// Value fields are boxed here, so doubles such as rates and discounts must match
			// exactly; 0.1 + 0.2 would not equal 0.3.
			if (!object.Equals(this.m_venId, other.m_venId)) return false;
			if (!object.Equals(this.m_contact, other.m_contact)) return false;
			if (!object.Equals(this.m_address1, other.m_address1)) return false;
			if (!object.Equals(this.m_address2, other.m_address2)) return false;
			if (!object.Equals(this.m_address3, other.m_address3)) return false;
			if (!object.Equals(this.m_address4, other.m_address4)) return false;
			if (!object.Equals(this.m_shipTo1, other.m_shipTo1)) return false;
			if (!object.Equals(this.m_shipTo2, other.m_shipTo2)) return false;
			if (!object.Equals(this.m_shipTo3, other.m_shipTo3)) return false;
			if (!object.Equals(this.m_shipTo4, other.m_shipTo4)) return false;
			if (!object.Equals(this.m_shipTo5, other.m_shipTo5)) return false;
			if (!object.Equals(this.m_shipTo6, other.m_shipTo6)) return false;
			if (!object.Equals(this.m_cashPur, other.m_cashPur)) return false;
			if (!object.Equals(this.m_oneTime, other.m_oneTime)) return false;
			if (!object.Equals(this.m_pO, other.m_pO)) return false;
			if (!object.Equals(this.m_quote, other.m_quote)) return false;
			if (!object.Equals(this.m_pdByCash, other.m_pdByCash)) return false;
			if (!object.Equals(this.m_pdByCC, other.m_pdByCC)) return false;
			if (!object.Equals(this.m_discPer, other.m_discPer)) return false;
			if (!object.Equals(this.m_discDay, other.m_discDay)) return false;
			if (!object.Equals(this.m_netDay, other.m_netDay)) return false;
			if (!object.Equals(this.m_discAmt, other.m_discAmt)) return false;
			if (!object.Equals(this.m_shipper, other.m_shipper)) return false;
			if (!object.Equals(this.m_cCName, other.m_cCName)) return false;
			if (!object.Equals(this.m_useFCurr, other.m_useFCurr)) return false;
			if (!object.Equals(this.m_currncyId, other.m_currncyId)) return false;
			if (!object.Equals(this.m_exchRate, other.m_exchRate)) return false;
			if (!object.Equals(this.m_bankActId, other.m_bankActId)) return false;
			if (!object.Equals(this.m_oneTmName, other.m_oneTmName)) return false;
			if (!object.Equals(this.m_storeDuty, other.m_storeDuty)) return false;
			if (!object.Equals(this.m_bankDptId, other.m_bankDptId)) return false;
			if (!object.Equals(this.m_alocToAll, other.m_alocToAll)) return false;
			if (!object.Equals(this.m_invLocId, other.m_invLocId)) return false;
			if (!object.Equals(this.m_tmplType, other.m_tmplType)) return false;
			if (!object.Equals(this.m_langPref, other.m_langPref)) return false;

			// A receipt whose lines were never loaded has a null list, so it will not equal a copy
			// whose lines were loaded, even when the header fields match.
			if(!object.Equals(this.m_purAccountLines, other.m_purAccountLines)) return false;

			return true;
		}

		/// <summary>
		/// Returns the hash code for this object.
		/// </summary>
		/// <returns>This instance's hash code.</returns>
		public override int GetHashCode()
		{
			// The hash is left to the base class, so objects equal under the field checks above
			// still share a hash as long as the base equality holds for them too.
			return base.GetHashCode();
		}

		/// <summary>
        /// Leverages the base Clone() method and clones the Purchase Account lines collection if it has been loaded.
		/// </summary>
		/// <remarks>
		/// Unloaded collections will not be cloned.
		/// </remarks>
		public override object Clone()
		{
            // The base copy shares the line list reference, so it is replaced below to keep clone
            // and original independent.
            RcEntryPurDHO clone = (RcEntryPurDHO)base.Clone();

			// An unloaded list stays null on the clone, and reading its lines later loads them
			// afresh through a new data source tied to the clone.
			if (null != m_purAccountLines)
			{
				clone.m_purAccountLines = (EntityDHOList)m_purAccountLines.Clone();
			}

			return clone;
		}
		#endregion

		#endregion

		#region RevControl
		
		/// <summary>
		/// Returns a new audit stamp revision for this receipt.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			// Each call gives a fresh revision object, so stamps are never shared between
			// receipts.
			return new AuditStampRevision();
		}
		#endregion

        #region Private Data Members

        /// <summary>
        /// Numeric and flag fields start at zero or false, which Equals compares like any other
        /// value.
        /// </summary>
        private int m_venId;
        private bool m_cashPur;
        private bool m_oneTime;
        private bool m_pO;
        private bool m_quote;
        private bool m_pdByCash;
        private bool m_pdByCC;
        private double m_discPer;
        private short m_discDay;
        private short m_netDay;
        private double m_discAmt;
        private bool m_useFCurr;
        private int m_currncyId;
        private double m_exchRate;
        private int m_bankActId;
        private bool m_storeDuty;
        private int m_bankDptId;
        private bool m_alocToAll;
        private int m_invLocId;
        private short m_tmplType;
        private short m_langPref;

        /// <summary>
        /// Text fields start empty instead of null, so a new receipt compares equal to one whose
        /// text was read back empty.
        /// </summary>
        private string m_contact = String.Empty;
        private string m_address1 = String.Empty;
        private string m_address2 = String.Empty;
        private string m_address3 = String.Empty;
        private string m_address4 = String.Empty;
        private string m_shipTo1 = String.Empty;
        private string m_shipTo2 = String.Empty;
        private string m_shipTo3 = String.Empty;
        private string m_shipTo4 = String.Empty;
        private string m_shipTo5 = String.Empty;
        private string m_shipTo6 = String.Empty;
        private string m_shipper = String.Empty;
        private string m_cCName = String.Empty;
        private string m_oneTmName = String.Empty;

        /// <summary>
        /// Stays null until the lines are first read; the loaded check, Equals and Clone all depend
        /// on that null meaning not loaded.
        /// </summary>
        private EntityDHOList m_purAccountLines; 
        #endregion
	} 
} 

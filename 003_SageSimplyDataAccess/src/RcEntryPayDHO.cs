/*
 * Holds an entry's header fields on top of RcEntryHeaderDHO: VenId, name, contact, four address
 * lines, comment, method flags, currency, exchange rate and bank identifiers. It also holds a
 * lazily created list of pay account lines. The list is built on the first read of
 * PayAccountLines, from a data source that receives this object. HasPayAccountLinesBeenLoaded
 * reports whether that has happened without triggering it. Equals checks base state first and then
 * every field, and Clone gives the copy its own cloned line list only if one was already created.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The runtime serializes every field below, including the line list once it exists.
    /// </summary>
    [Serializable()]
	public class RcEntryPayDHO : RcEntryHeaderDHO
	{
	#region Fields

		private int m_venId;
		/// <summary>
		/// Text fields start as empty strings, so a new object holds null here only if a setter
		/// stores it.
		/// </summary>
		private string m_name = string.Empty;
		private string m_contact = string.Empty;
		private string m_address1 = string.Empty;
		private string m_address2 = string.Empty;
		private string m_address3 = string.Empty;
		private string m_address4 = string.Empty;
		private string m_comment = string.Empty;
		private string m_cCName = string.Empty;
		private bool m_cashPay;
		private bool m_oneTime;
		private bool m_pdByCash;
		private bool m_pdByCC;
		private bool m_useFCurr;
		private int m_currncyId;
		/// <summary>
		/// Defaults to 0.0. Equals compares it as a boxed double, so two NaN rates count as equal.
		/// </summary>
		private double m_exchRate;
		private int m_bankId;
		private int m_bankDptId;
		private bool m_alocToAll;
		/// <summary>
		/// Stays null until PayAccountLines is first read. Null here means the lines were never
		/// created, not that there are none.
		/// </summary>
		private EntityDHOList m_payAccountLines;

    #endregion

	#region Constructors

		public RcEntryPayDHO()
		{
		}

		/// <summary>
		/// Sets only the inherited ID. Every other field keeps its default: empty text, zero
		/// numbers and false flags.
		/// </summary>
		public RcEntryPayDHO( int id )
		{
			ID = id;
		}

	#endregion

	#region Public Properties

		#region Primitive Properties

		public int VenId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_venId; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_venId = value; }
		}
		public string Name
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_name; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_name = value; }
		}
		public string Contact
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_contact; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_contact = value; }
		}
		public string Address1
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_address1; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_address1 = value; }
		}
		public string Address2
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_address2; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_address2 = value; }
		}
		public string Address3
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_address3; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_address3 = value; }
		}
		public string Address4
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_address4; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_address4 = value; }
		}
		public string Comment
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_comment; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_comment = value; }
		}
		public string CCName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_cCName; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_cCName = value; }
		}
		public bool CashPay
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_cashPay; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_cashPay = value; }
		}
		public bool OneTime
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_oneTime; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_oneTime = value; }
		}
		public bool PdByCash
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_pdByCash; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_pdByCash = value; }
		}
		public bool PdByCC
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_pdByCC; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_pdByCC = value; }
		}
		public bool UseFCurr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_useFCurr; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_useFCurr = value; }
		}
		public int CurrncyId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_currncyId; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_currncyId = value; }
		}
		public double ExchRate
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_exchRate; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_exchRate = value; }
		}
		public int BankId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_bankId; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_bankId = value; }
		}
		public int BankDptId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_bankDptId; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_bankDptId = value; }
		}
		public bool AlocToAll
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.m_alocToAll; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.m_alocToAll = value; }
		}
        #endregion Primitive Properties

        /// <summary>
        /// Lets callers test for lines without the getter below creating the list as a side effect.
        /// </summary>
        public bool HasPayAccountLinesBeenLoaded
        {
            get
            {
                return (m_payAccountLines != null);
            }
        }

		public EntityDHOList PayAccountLines
		{
			get
			{
				// The list is created once and then reused, so later reads return the same
				// instance.
				if (m_payAccountLines == null)
				{
					// The data source is given this object, so it resolves lines against this
					// header.
					m_payAccountLines = new EntityDHOList(new Collections.RcEntryPayLineDHODataSource(this));
				}
				return m_payAccountLines;
			}
		}

        /// <summary>
        /// Built from ID alone, so two objects with the same ID share a key even when their other
        /// fields differ.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<int>(this.ID);
            }
        }

    #endregion

    #region ICloneable Members

        /// <summary>
        /// Relies on base.Equals returning false for anything that is not an RcEntryPayDHO.
        /// Otherwise the cast below would throw.
        /// </summary>
        public override Boolean Equals(object o)
        {
			if ( !base.Equals(o) )
			{
				return false;
			}
			RcEntryPayDHO dho = (RcEntryPayDHO)o;
			if ( !Object.Equals( m_venId, dho.m_venId ) ) { return false; }
			if ( !Object.Equals( m_name, dho.m_name ) ) { return false; }
			if ( !Object.Equals( m_contact, dho.m_contact ) ) { return false; }
			if ( !Object.Equals( m_address1, dho.m_address1 ) ) { return false; }
			if ( !Object.Equals( m_address2, dho.m_address2 ) ) { return false; }
			if ( !Object.Equals( m_address3, dho.m_address3 ) ) { return false; }
			if ( !Object.Equals( m_address4, dho.m_address4 ) ) { return false; }
			if ( !Object.Equals( m_comment, dho.m_comment ) ) { return false; }
			if ( !Object.Equals( m_cCName, dho.m_cCName ) ) { return false; }
			if ( !Object.Equals( m_cashPay, dho.m_cashPay ) ) { return false; }
			if ( !Object.Equals( m_oneTime, dho.m_oneTime ) ) { return false; }
			if ( !Object.Equals( m_pdByCash, dho.m_pdByCash ) ) { return false; }
			if ( !Object.Equals( m_pdByCC, dho.m_pdByCC ) ) { return false; }
			if ( !Object.Equals( m_useFCurr, dho.m_useFCurr ) ) { return false; }
			if ( !Object.Equals( m_currncyId, dho.m_currncyId ) ) { return false; }
			if ( !Object.Equals( m_exchRate, dho.m_exchRate ) ) { return false; }
			if ( !Object.Equals( m_bankId, dho.m_bankId ) ) { return false; }
			if ( !Object.Equals( m_bankDptId, dho.m_bankDptId ) ) { return false; }
			if ( !Object.Equals( m_alocToAll, dho.m_alocToAll ) ) { return false; }
			// Compared by reference-or-Equals on the list. If one side has created its lines and
			// the other has not (null), the two are unequal even when every other field matches.
			if ( !Object.Equals( m_payAccountLines, dho.m_payAccountLines ) ) { return false; }
			return true;
		}

		/// <summary>
		/// The hash comes from the base only, so fields added here never change it. This stays
		/// consistent with Equals, because any two objects equal there have already passed
		/// base.Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// After base.Clone, the line list is replaced with its own Clone, so edits to the copy's
		/// list do not reach this object's list.
		/// </summary>
		public override Object Clone()
		{
			RcEntryPayDHO o = (RcEntryPayDHO)base.Clone();
			// If the lines were never created, the field is left as base.Clone produced it, and
			// the copy creates its own list on first read.
			if (m_payAccountLines != null)
			{
				o.m_payAccountLines = (EntityDHOList)m_payAccountLines.Clone();
			}
			return o;
		}

		/// <summary>
		/// Each call returns a new AuditStampRevision and does not reuse a previous one.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
#endregion
	}
}

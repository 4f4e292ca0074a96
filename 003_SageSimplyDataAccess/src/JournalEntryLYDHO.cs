using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess
{
	//History: 08-11-05. Changes to make it a 4.7 template instead of 4.6
	/// <summary>
	/// A <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDHO"/> object that represents a journal entry.
	/// </summary>
	[Serializable]
	public class JournalEntryLYDHO : JourEntryNonCashDHO
	{
		/// <summary>
		/// Both lists stay null until first accessed. The HasBeenLoaded flags test for null, so
		/// they turn true as soon as a getter is read, even before any rows are fetched.
		/// </summary>
		private EntityDHOList m_acctLinesLY;
		private EntityDHOList m_journalTaxesLY;

		/// <summary>
		/// Constructs an empty journal entry.
		/// </summary>
		public JournalEntryLYDHO() { }

		/// <summary>
		/// Constructs a journal entry with a primary key.
		/// </summary>
		/// <param name="id">The primary key.</param>
		/// <param name="compId">The company ID.</param>
		public JournalEntryLYDHO(Int32 id, Int32 compId)
		{ }

		/// <summary>
		/// Flag that indicates whether the account lines have been loaded for this object.
		/// </summary>
		public Boolean HasAcctLinesLYBeenLoaded
		{
			get{ return (null != m_acctLinesLY); }
		} // HasAcctLinesLYBeenLoaded

		/// <summary>
		/// A list of the account lines related to this object.
		/// </summary>
		public EntityDHOList AcctLinesLY
		{
			get
			{
				if ( m_acctLinesLY == null )
				{
					// The data source takes ID and CompId from this object now. If the ID is still
					// 0 at this point, the list loads empty and is kept, even after the ID is set
					// later.
					m_acctLinesLY = new EntityDHOList(new JEntAcctLineLYDHODataSource(this));
				}
				return m_acctLinesLY;
			} // get
		} // AcctLinesLY

		/// <summary>
		/// Flag that indicates whether the tax lines have been loaded for this object.
		/// </summary>
		public Boolean HasJournalTaxesLYBeenLoaded
		{
			get{ return (null != m_journalTaxesLY); }
		} // HasJournalTaxesLYBeenLoaded

		/// <summary>
		/// A list of the journal taxes related to this object.
		/// </summary>
		public EntityDHOList JournalTaxesLY
		{
			get
			{
				if( m_journalTaxesLY == null)
				{
					m_journalTaxesLY = new EntityDHOList(new JEntTaxLYDHODataSource(this));
				}
				return m_journalTaxesLY;
			}//get
		} // JournalTaxesLY

		/// <summary>
		/// Key property needed by reference chains to work with this object.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// A new key is built from the current ID and CompId on every call, so the key
				// follows changes to either value.
				return new KeyInfo<JEntLYKey>( new JEntLYKey( this.ID, this.CompId) );
			}//get
		} // Key

		/// <summary>
		/// This method compares whether two <see cref="Object"/>s contain the same data.
		/// </summary>
		/// <param name="o">The object to compare to.</param>
		/// <returns><b>True</b> when the two objects contain the same data, <b>False</b> otherwise.</returns>
		/// <seealso cref="Sage.DALRONO.ACS.Framework.Common.IRevisable"/>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
				return false;

			// This cast relies on base.Equals having already rejected objects of other types;
			// otherwise an InvalidCastException would be thrown here.
			JournalEntryLYDHO lDHO = (JournalEntryLYDHO)o;
			// Two entries compare equal only if both have the same loaded state for their lines;
			// one loaded list against one null list gives false.
			if (!object.Equals(this.m_acctLinesLY, lDHO.m_acctLinesLY))
				return false;
			if (!object.Equals(this.m_journalTaxesLY, lDHO.m_journalTaxesLY))
				return false;

			return true;
		} // Equals(Object)

		/// <summary>
		/// This method returns a hashcode for this object.
		/// </summary>
		/// <returns>The hashcode.</returns>
		/// <seealso cref="System.Object.GetHashCode()"/>
		public override int GetHashCode()
		{
			// The hash uses only the base fields, which stays consistent with Equals because equal
			// objects always have equal base fields.
			return base.GetHashCode();
		} // GetHashCode()

		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public override Object Clone()
		{
			Object temp = base.Clone();
			JournalEntryLYDHO journalDHO = (JournalEntryLYDHO)temp;

			if (this.m_acctLinesLY != null)
			{
				// The lists are cloned so that changes to the copy's lines do not reach this
				// object. Lists not yet loaded stay null and load on their own later.
				journalDHO.m_acctLinesLY = (EntityDHOList) this.m_acctLinesLY.Clone();
			}
			if (this.m_journalTaxesLY != null)
			{
				journalDHO.m_journalTaxesLY = (EntityDHOList) this.m_journalTaxesLY.Clone();
			}

			return journalDHO;
		} // Clone()

		/// <summary>
		/// Returns a reference to a revision object appropriate for use with this object.
		/// </summary>
		/// <returns>A revision for use with this object.</returns>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		} // CreateNewRevision()
	}
}

namespace Sage.Simply.DataAccess
{
	using System;

	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;

	/// <summary>
	/// Record Data Object (DHO) for JournalEntryTYs.
	/// </summary>
	[Serializable()]
	public class JournalEntryTYDHO : JourEntryNonCashDHO
	{

		#region .ctors
		/// <summary>
		/// Public default constructor for U/I data-binding.
		/// </summary>
		public JournalEntryTYDHO()
		{
		}

		/// <summary>
		/// Create a new instance of the <see cref="JournalEntryTYDHO"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="compId">The company id.</param>
		public JournalEntryTYDHO(int id, int compId) 
		{ 
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Both lists stay null until their property is first read; the Has...BeenLoaded properties
		/// check for that.
		/// </summary>
		private EntityDHOList m_acctLinesTY;
		private EntityDHOList m_journalTaxesTY;

		#endregion

		#region Properties

		/// <summary>
		/// Gets a value indicating whether this instance has AcctLinesTY.
		/// </summary>
		/// <value>The value.</value>
		public bool HasAcctLinesTYBeenLoaded
		{
			get
			{
				return null != m_acctLinesTY;
			}
		}

		/// <summary>
		/// Gets the AcctLinesTY.
		/// </summary>
		/// <value>The AcctLinesTY.</value>
		public EntityDHOList AcctLinesTY
		{
			get
			{
				if (m_acctLinesTY == null)
				{
					// The data source takes the parent's id and company id now, so if this entry's
					// key changes later the list still points at the old key.
					m_acctLinesTY = new EntityDHOList(new Sage.Simply.DataAccess.Collections.JEntAcctLineTYDHODataSource(this));
				}
				return m_acctLinesTY;
			}

		}
		/// <summary>
		/// Gets a value indicating whether this instance has JournalTaxesTY.
		/// </summary>
		/// <value>The value.</value>
		public bool HasJournalTaxesTYBeenLoaded
		{
			get
			{
				return null != m_journalTaxesTY;
			}
		}

		/// <summary>
		/// Gets the JournalTaxesTY.
		/// </summary>
		/// <value>The JournalTaxesTY.</value>
		public EntityDHOList JournalTaxesTY
		{
			get
			{
				if (m_journalTaxesTY == null)
				{
					m_journalTaxesTY = new EntityDHOList(new Sage.Simply.DataAccess.Collections.JEntTaxTYDHODataSource(this));
				}
				return m_journalTaxesTY;
			}

		}

		/// <summary>
		/// Gets the Key for this instance.
		/// </summary>
		/// <returns>The Key for this instance.</returns>
        public override KeyInfoBase Key
		{
			get
			{
				// A new key is built on every read from the current ID and CompId.
				return new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JourEntKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JourEntKey(this.ID, this.CompId));
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="o">The <see cref="T:System.Object"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object o)
		{
			// Check for null
			if (!base.Equals(o))
			{
				return false;
			}
			// The cast is only reached once the base Equals has returned true.
			JournalEntryTYDHO obj = (JournalEntryTYDHO)o;

			if (!Object.Equals(m_acctLinesTY, obj.m_acctLinesTY))
			{
				return false;
			}

			if (!Object.Equals(m_journalTaxesTY, obj.m_journalTaxesTY))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>The hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// The child lists are not part of the hash, so objects that are equal still share a
			// hash code.
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns a shallow copy of the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A shallow copy of the current <see cref="T:System.Object"/>.
		/// </returns>
		public override object Clone()
		{
			JournalEntryTYDHO cloned = (JournalEntryTYDHO)base.Clone();
			if (null != m_acctLinesTY)
			{
				// Each list is cloned only if it was loaded; a list that was never loaded stays
				// null in the clone and loads lazily there.
				cloned.m_acctLinesTY = (EntityDHOList)m_acctLinesTY.Clone();
			}

			if (null != m_journalTaxesTY)
			{
				cloned.m_journalTaxesTY = (EntityDHOList)m_journalTaxesTY.Clone();
			}

			return cloned;
		}

		/// <summary>
		/// Return a revision of the data suitable for saving.
		/// </summary>
		/// <returns>The revision</returns>
		/// <see cref="Revision"/>
		public override Revision CreateNewRevision()
		{
			//Audit stamp revision
			return new AuditStampRevision();
		}

		#endregion Methods
	}
}

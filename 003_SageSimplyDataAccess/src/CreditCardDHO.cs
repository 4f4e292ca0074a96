#region

using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

#endregion

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Credit card setup class.
	/// </summary>
	[Serializable]
	public class CreditCardDHO : SimplyDHO
	{
		#region Properties
		#region Public
		/// <summary>
		/// The Act Accounts ID
		/// </summary>
		public int ActAssId
		{
			get { return m_actAssId; }
			set { m_actAssId = value; }
		}

		/// <summary>
		/// The Act Accounts ID
		/// </summary>
		public int ActExpId
		{
			get { return m_actExpId; }
			set { m_actExpId = value; }
		}

		/// <summary>
		/// The Act Accounts ID
		/// </summary>
		public int ActPayId
		{
			get { return m_actPayId; }
			set { m_actPayId = value; }
		}

		/// <summary>
		/// The Dept Accounts ID
		/// </summary>
		public int DptAssId
		{
			get { return m_dptAssId; }
			set { m_dptAssId = value; }
		}

		/// <summary>
		/// The Dept Accounts ID
		/// </summary>
		public int DptExpId
		{
			get { return m_dptExpId; }
			set { m_dptExpId = value; }
		}

		/// <summary>
		/// The Dept Accounts ID
		/// </summary>
		public int DptPayId
		{
			get { return m_dptPayId; }
			set { m_dptPayId = value; }
		}

		/// <summary>
		/// The Fee Percentage.
		/// </summary>
		public double FeePer
		{
			get { return m_feePer; }
			set { m_feePer = value; }
		}

		/// <summary>
		/// The credit card ID.
		/// </summary>
		public int ID
		{
			get { return m_id; }
			set { m_id = value; }
		}

		/// <summary>
		/// The Maximum number of characters is 30.
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// Whether the credit card is used for payment.
		/// </summary>
		public bool Used
		{
			get { return m_used; }
			set { m_used = value; }
		}
		#endregion
		#endregion

		#region Public
		public CreditCardDHO() 
		{}

		public CreditCardDHO(int id) 
		{}
		#endregion

		#region Protected

		#region FromKeysOverridable: If the DLO subclass uses a compound key and there are not enough
		/// <summary>
		/// The key for the DHO, which uniquely defines this DHO instance.
		/// </summary>
		public override KeyInfoBase Key
		{
			// The key is built from ID alone, matching the single lId column that
			// LookupKeyColumnNames returns for an int key.
			get { return new KeyInfo<int>( ID ); }
		}
		#endregion

		#endregion

		#region Other
		#region Overridden Object Methods
		public override bool Equals(Object o)
		{
			if ( ! base.Equals(o) )
				return false;
			// After the base check passes, every stored field must match, including ID, so two
			// objects for the same card with different edits are not equal.
			CreditCardDHO impl = (CreditCardDHO)o;
			if ( ! m_actAssId.Equals( impl.m_actAssId ) ) return false;
			if ( ! m_actExpId.Equals( impl.m_actExpId ) ) return false;
			if ( ! m_actPayId.Equals( impl.m_actPayId ) ) return false;
			if ( ! m_dptAssId.Equals( impl.m_dptAssId ) ) return false;
			if ( ! m_dptExpId.Equals( impl.m_dptExpId ) ) return false;
			if ( ! m_dptPayId.Equals( impl.m_dptPayId ) ) return false;
			// Double.Equals needs an exact match, so fee values that differ only by rounding
			// compare unequal.
			if ( ! m_feePer.Equals( impl.m_feePer ) ) return false;
			if ( ! m_id.Equals( impl.m_id ) ) return false;
			// The static Equals is used for Name so that two null names compare equal instead of
			// throwing.
			if ( ! Equals( m_name, impl.m_name ) ) return false;
			if ( ! m_used.Equals( impl.m_used ) ) return false;
			return true;
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}

		public override Object Clone()
		{
			CreditCardDHO impl = (CreditCardDHO)base.Clone();
			return impl;
		}
		#endregion

		#region IRevisable Members
		/// <summary>
		/// Returns an audit stamp instance of type Revision.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			// Revisions are audit stamps; these map to the four audit columns that the DLO writes
			// on save and compares in its update WHERE clause.
			return new AuditStampRevision();
		}
		#endregion

		#endregion

		#region Data Members
		private int m_actAssId;
		private int m_actExpId;
		private int m_actPayId;
		private int m_dptAssId;
		private int m_dptExpId;
		private int m_dptPayId;
		private double m_feePer;
		private int m_id;
		/// <summary>
		/// Name starts empty rather than null because the DLO reads Name.Length when sizing its
		/// parameter.
		/// </summary>
		private string m_name = string.Empty;
		private bool m_used;
		#endregion  
	}
}

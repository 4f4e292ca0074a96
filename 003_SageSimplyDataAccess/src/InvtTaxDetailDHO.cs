/*
 * Holds one tax detail record keyed by InvId and TaxAuth, with an Exempt flag as its only other
 * value. Equality checks the base first and then all three fields, while hashing and cloning rely
 * on SimplyDHO alone.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	[Serializable()]
	public class InvtTaxDetailDHO : SimplyDHO
	{
		private int m_invId;
		private int m_taxAuth;
		private bool m_exempt;

		public InvtTaxDetailDHO()
		{
		}

		/// <summary>
		/// Exempt is left at its default of false here.
		/// </summary>
		public InvtTaxDetailDHO(int invId, int taxAuth)
		{
			m_invId = invId;
			m_taxAuth = taxAuth;
		}

		public int InvId
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_invId; }
			[System.Diagnostics.DebuggerStepThrough] set { m_invId = value; }
		}
		public int TaxAuth
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_taxAuth; }
			[System.Diagnostics.DebuggerStepThrough] set { m_taxAuth = value; }
		}
		public bool Exempt
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_exempt; }
			[System.Diagnostics.DebuggerStepThrough] set { m_exempt = value; }
		}

		/// <summary>
		/// A new key is built on each read from InvId and TaxAuth only, so changing Exempt keeps
		/// the same key.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo<KeyInfoWrapper.InvTxDtKey>(
					new KeyInfoWrapper.InvTxDtKey(InvId, TaxAuth));
			}
		}

		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}
			// This cast runs only after base.Equals has returned true.
			InvtTaxDetailDHO obj = (InvtTaxDetailDHO)o;
			if (!m_invId.Equals(obj.m_invId)
				|| !m_taxAuth.Equals(obj.m_taxAuth)
				|| !m_exempt.Equals(obj.m_exempt))
			{
				return false;
			}
			return true;
		}
		public override int GetHashCode()
		{
			// Leaves out the three fields, so two objects that differ only in them hash alike.
			return base.GetHashCode();
		}
		
		public override object Clone()
		{
			InvtTaxDetailDHO clone = (InvtTaxDetailDHO)base.Clone();
			return clone;
		}
		public override Revision CreateNewRevision()
		{
			// Each new revision of this record is an AuditStampRevision.
			return new AuditStampRevision();
		}

	}
}

/*
 * Holds one link row with its own Id as the key. The row pairs an account's internal id with a
 * history-set row and with the internal id used in that set. Equals requires base.Equals and then
 * compares the four ints. Hashing stays with the base, and revisions are audit stamps.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// One link between an account and its account in a history set (the history row ActHDatId, internal id ActHIntId).
	/// </summary>
	[Serializable]
	public class AccountHRelDHO:SimplyDHO
	{
		#region Private Members

		private int m_id;
		private int m_actIntId;
		private int m_actHDatId;
		private int m_actHIntId;

		#endregion
		#region Constructors
		public AccountHRelDHO()
		{
		}

		/// <summary>
		/// Only the key id is set here. The three link ids stay at 0 until they are assigned.
		/// </summary>
		public AccountHRelDHO(int id)
		{
			m_id = id;
		}
		#endregion
		#region Public Properties
		public int Id
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_id;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_id = value;}
		}
		public int ActIntId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_actIntId;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_actIntId = value;}
		}
		public int ActHDatId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_actHDatId;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_actHDatId = value;}
		}
		public int ActHIntId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_actHIntId;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_actHIntId = value;}
		}

		/// <summary>
		/// A new key is built from Id on each read, so it follows later changes to Id.
		/// </summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo<int>( Id ); }
		}

		#endregion
		#region Other Overrides

		#region Equals
		public override bool Equals(object o)
		{
			if ( !base.Equals(o) )
				return false;

			AccountHRelDHO obj = (AccountHRelDHO)o;

			// This two-argument Equals is the static object.Equals(object, object), not a
			// recursive call to the override. It compares the boxed ints by value.
			if ( !Equals( m_id, obj.m_id ) )
				return false;
			if ( !Equals( m_actIntId, obj.m_actIntId ) )
				return false;
			if ( !Equals( m_actHDatId, obj.m_actHDatId ) )
				return false;
			if ( !Equals( m_actHIntId, obj.m_actHIntId ) )
				return false;

			return true;
		}
		#endregion
		#region GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
		#region Clone
		public override object Clone()
		{
			// The base copy is returned typed as this class. If base.Clone gives another type, the
			// cast throws.
			AccountHRelDHO obj = (AccountHRelDHO) base.Clone();
			return obj;
		}
		#endregion
		#region CreateNewRevision
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion
		#endregion
	}
}

/*
 * Holds one shipper row (id, name and web site) as a serializable SimplyDHO. Its key is built from
 * Id, and two instances are compared by their base state plus all three fields.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// One shipper (carrier) row: id, name and web site.
	/// </summary>
	[Serializable]
	public class ShipperDHO:SimplyDHO
	{
		#region Private Members

		private int m_id;
		private string m_shipName = string.Empty;
		private string m_webSite = string.Empty;

		#endregion
		#region Constructors
		public ShipperDHO()
		{
		}

		/// <summary>
		/// Sets only the id; ShipName and WebSite stay as empty strings.
		/// </summary>
		public ShipperDHO(int id)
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
		public string ShipName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_shipName;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_shipName = value;}
		}
		public string WebSite
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_webSite;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_webSite = value;}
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
		/// <summary>
		/// base.Equals runs first and settles any case it rejects. Once it passes, the cast assumes
		/// o is a ShipperDHO and throws InvalidCastException otherwise. The two-argument Equals
		/// calls resolve to the static object.Equals, so two null names count as equal, and a null
		/// name is not equal to an empty one.
		/// </summary>
		public override bool Equals(object o)
		{
			if ( !base.Equals(o) )
				return false;

			ShipperDHO obj = (ShipperDHO)o;

			if ( !Equals( m_id, obj.m_id ) )
				return false;
			if ( !Equals( m_shipName, obj.m_shipName ) )
				return false;
			if ( !Equals( m_webSite, obj.m_webSite ) )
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
		/// <summary>
		/// The cast assumes base.Clone returns a ShipperDHO. Nothing more is copied here, so the
		/// three fields in the copy are whatever base.Clone carried over.
		/// </summary>
		public override object Clone()
		{
			ShipperDHO obj = (ShipperDHO) base.Clone();
			return obj;
		}
		#endregion
		#region CreateNewRevision
		/// <summary>
		/// Returns a new AuditStampRevision on every call.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion
		#endregion
	}
}

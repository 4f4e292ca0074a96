/*
 * Holds one price record: an inventory id, currency id and price-list id, a specified flag, a
 * price and ModVer. The three ids form its composite key. Equality compares the base state and
 * then all six fields here, while hashing comes from the base alone.
 */
using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Diagnostics;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class InvPriceDHO : SimplyDHO
	{
		#region Locals
		private int m_inventId; 
		private int m_currncyId; 
		private int m_prcListId; 
		private bool m_specified; 
		private double m_price; 
		private int m_modVer;
		#endregion
		#region Constructor(s)
		public InvPriceDHO()
		{
		}
		/// <summary>
		/// Only the three key ids are set; Specified, Price and ModVer keep their defaults of
		/// false, 0.0 and 0.
		/// </summary>
		public InvPriceDHO(int inventId, int currncyId, int prcListId)
		{
			m_inventId = inventId;
			m_currncyId = currncyId;
			m_prcListId = prcListId;
		}
		#endregion
		#region Property Accessors
		public int InventId
		{
			[DebuggerStepThrough] get { return m_inventId; }
			[DebuggerStepThrough] set { m_inventId = value; }
		}
		public int CurrncyId
		{
			[DebuggerStepThrough] get { return m_currncyId; }
			[DebuggerStepThrough] set { m_currncyId = value; }
		}
		public int PrcListId
		{
			[DebuggerStepThrough] get { return m_prcListId; }
			[DebuggerStepThrough] set { m_prcListId = value; }
		}
		public bool Specified
		{
			[DebuggerStepThrough] get { return m_specified; }
			[DebuggerStepThrough] set { m_specified = value; }
		}
		public double Price
		{
			[DebuggerStepThrough] get { return m_price; }
			[DebuggerStepThrough] set { m_price = value; }
		}
		public int ModVer
		{
			[DebuggerStepThrough] get { return m_modVer; }
			[DebuggerStepThrough] set { m_modVer = value; }
		}
		#endregion
		#region Overridden base class methods		
		/// <summary>
		/// A new key object is built on each read, so changing any of the three ids changes the
		/// key.
		/// </summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo<KeyInfoWrapper.InvPrcKey>(new KeyInfoWrapper.InvPrcKey(this.InventId, this.CurrncyId, this.PrcListId)); }
		}
		/// <summary>
		/// The cast relies on base.Equals having already returned false for a non-InvPriceDHO
		/// argument; otherwise it throws InvalidCastException. Comparing boxed doubles through
		/// object.Equals treats two NaN prices as equal.
		/// </summary>
		public override bool Equals(object o)
		{
			if (false == base.Equals(o)) return false;
			InvPriceDHO finalClass = (InvPriceDHO) o;
			if (false == object.Equals(this.m_inventId, finalClass.m_inventId)
				||	false == object.Equals(this.m_currncyId, finalClass.m_currncyId)
				||	false == object.Equals(this.m_prcListId, finalClass.m_prcListId)
				||	false == object.Equals(this.m_specified, finalClass.m_specified)
				||	false == object.Equals(this.m_price, finalClass.m_price)
				||	false == object.Equals(this.m_modVer, finalClass.m_modVer)
			){ return false; }
			return true;
		}
		/// <summary>
		/// None of the fields here feed the hash; it comes only from the base implementation.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Copies no field of its own; the clone holds whatever base.Clone produced, cast to this
		/// type.
		/// </summary>
		public override object Clone()
		{
			InvPriceDHO finalClone = (InvPriceDHO) base.Clone();
			return finalClone;
		}
		/// <summary>
		/// Returns a fresh AuditStampRevision on every call.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion Overridden base class methods
    }
}

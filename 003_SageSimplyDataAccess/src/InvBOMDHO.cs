using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    //declaration
    /// <summary>
    /// The Data Holder Object (a simple object) that represents the Inventory BOM business object that associates inventory items as components in an inventory bill.  When beginning to populate the Inventory Bill in release 14.2, all of the component items will be a child (i.e. 1 level down).
    /// </summary>
    [Serializable()]
    public class InvBOMDHO : SimplyDHO
    {
		//declaration
		private int m_inventId;
		private short m_lineNum;
		private int m_bldInvId;
		/// <summary>
		/// Quantity is a double and Equals compares it exactly, so values produced by different
		/// arithmetic can be treated as different.
		/// </summary>
		private double m_quantity;
		
        /// <summary>
        /// Creates a new InvBOMDHO object.
        /// </summary>
        public InvBOMDHO()
        {
        }

        /// <summary>
        /// Creates a new InvBOMDHO with populated keys.
		/// </summary>
        /// <param name="inventId">The unique ID of the inventory item that is the subassembly.</param>
		/// <param name="lineNum">Display sequence</param>
        public InvBOMDHO(int inventId, short lineNum)
		{
			m_inventId = inventId;
			m_lineNum = lineNum;
        }

        //class property
        /// <summary>
        /// The unique ID of the inventory item that is the subassembly.
        /// </summary>
        public int InventId
        {
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_inventId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_inventId = value; }
		}

		/// <summary>
		/// Display sequence
		/// </summary>
        public short LineNum
        {
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_lineNum; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_lineNum = value; }
		}

		/// <summary>
		/// The unique ID of the inventory component.
		/// </summary>
        public int BldInvId
        {
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_bldInvId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_bldInvId = value; }
		}

		/// <summary>
		/// The number of units required to make the subassembly
		/// </summary>
        public double Quantity
        {
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_quantity; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_quantity = value; }
		}

		//get key
		public override KeyInfoBase Key
		{
			get
			{
				// The key is built from InventId and LineNum only, so changing either gives the
				// object a new identity; BldInvId and Quantity are not part of the key.
				return new KeyInfo<KeyInfoWrapper.InvBOMKey>(
					new KeyInfoWrapper.InvBOMKey(InventId, LineNum)
					);
			}
		}

		//Equals
		public override bool Equals(object o)
		{
			//do base level comparisons
			if (!base.Equals (o))
				return false;

			// The cast relies on base.Equals having returned false for objects of a different
			// business type.
			InvBOMDHO typed = (InvBOMDHO) o; //safe because of IsSameBusObject check

			//need to cast both sides to (object) to avoid asking which op= overload to use
			if (!m_inventId.Equals((object) typed.m_inventId) ||
			    !m_lineNum.Equals((object) typed.m_lineNum) ||
			    !m_bldInvId.Equals((object) typed.m_bldInvId) ||
			    !m_quantity.Equals((object) typed.m_quantity))
			    {
			    	return false;
			    }

			return true;
		}

		//GetHashCode
		public override int GetHashCode()
		{
			//this is the same as base, but I can't make the compiler not yell at
			//me for not defining it.
			return base.GetHashCode ();
		}

		//Clone
		public override object Clone()
		{
			//do base level cloning
			InvBOMDHO dho = (InvBOMDHO) base.Clone (); //this takes care of all the single valued types (the base class takes care of the key)

			return dho;
		}

		/// <summary>
		/// Each save gets an audit stamp revision, which the DLO uses for conflicting-edit checks.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
	}
}

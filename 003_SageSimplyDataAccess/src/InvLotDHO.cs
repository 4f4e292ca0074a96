namespace Sage.Simply.DataAccess
{
	using System;
	using System.Diagnostics;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;

	/// <summary>
	/// Summary description for InvLotDHO.
	/// </summary>
	[ Serializable ]
	public class InvLotDHO : SimplyDHO
	{
		/// <summary>
		/// Constructs the InvLotDHO.
		/// </summary>
		public InvLotDHO()
		{}

		/// <summary>
		/// Constructs the data holder object with required values.
		/// </summary>
		/// <param name="id">The lot identifier.</param>
		public InvLotDHO(int id)
		{	
			// Only the id is set here; the other fields keep their defaults, and Source starts as
			// String.Empty.
			m_id = id;
		}

		#region Public Properties

		public int Id
		{
			[DebuggerStepThrough]
			get { return m_id; }
			[DebuggerStepThrough]
			set { m_id = value; }
		}

		public int InventId
		{
			[DebuggerStepThrough]
			get { return m_inventId; }
			[DebuggerStepThrough]
			set { m_inventId = value; }
		}

		public int InvLocId
		{
			[DebuggerStepThrough]
			get { return m_invLocId; }
			[DebuggerStepThrough]
			set { m_invLocId = value; }
		}

		public double OrigQty
		{
			[DebuggerStepThrough]
			get { return m_origQty; }
			[DebuggerStepThrough]
			set { m_origQty = value; }
		}

		public double Qty
		{
			[DebuggerStepThrough]
			get { return m_qty; }
			[DebuggerStepThrough]
			set { m_qty = value; }
		}

		public double Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
			[DebuggerStepThrough]
			set { m_value = value; }
		}

		public double UnitCost
		{
			[DebuggerStepThrough]
			get { return m_unitCost; }
			[DebuggerStepThrough]
			set { m_unitCost = value; }
		}

		public DateTime? EntDate
		{
			[DebuggerStepThrough]
			get { return m_entDate; }
			[DebuggerStepThrough]
			set { m_entDate = value; }
		}

		public Int16 ITJour
		{
			[DebuggerStepThrough]
			get { return m_iTJour; }
			[DebuggerStepThrough]
			set { m_iTJour = value; }
		}

		public int OrigITId
		{
			[DebuggerStepThrough]
			get { return m_origITId; }
			[DebuggerStepThrough]
			set { m_origITId = value; }
		}

		public int JourNum
		{
			[DebuggerStepThrough]
			get { return m_jourNum; }
			[DebuggerStepThrough]
			set { m_jourNum = value; }
		}

		public string Source
		{
			[DebuggerStepThrough]
			get { return m_source; }
			[DebuggerStepThrough]
			set { m_source = value; }
		}
      
		public bool TrfLoc
		{
			[DebuggerStepThrough]
			get { return m_trfLoc; }
			[DebuggerStepThrough]
			set { m_trfLoc = value; }
		}
		#endregion

		#region Overloaded Members

		/// <summary>
		/// Gets the key which can be used to uniquely identify this DHO.
		/// </summary>
		public override KeyInfoBase Key
		{
			// Only Id forms the key, so two lots with the same Id share a key even when their
			// other fields differ.
			get { return new KeyInfo<int>( Id ); }
		}

		/// <summary>
		/// Determines if the specified object is equal to the current instance of the class.
		/// </summary>
		/// <param name="o">Source value.</param>
		/// <returns>Returns true if the values of the specified object are equal to the current instance; false otherwise.</returns>
		public override bool Equals(object o)
		{
			// First do equals on the base class.
			if( !base.Equals( o ) )
			{
				// The base class is not equal, therefore we are not equal.
				return false;
			}

			// This direct cast relies on base.Equals having already rejected objects of other
			// types; if it did not, this line would throw.
			InvLotDHO b = (InvLotDHO)o;

			if( !Object.Equals( m_id, b.m_id ) )
			{
				return false;
			}
			if( !Object.Equals( m_inventId, b.m_inventId ) )
			{
				return false;
			}
			if( !Object.Equals( m_invLocId, b.m_invLocId ) )
			{
				return false;
			}
			// Quantities and amounts compare as exact doubles, so values that differ only by
			// rounding count as unequal.
			if( !Object.Equals( m_origQty, b.m_origQty ) )
			{
				return false;
			}
			if( !Object.Equals( m_qty, b.m_qty ) )
			{
				return false;
			}
			if( !Object.Equals( m_value, b.m_value ) )
			{
				return false;
			}
			if( !Object.Equals( m_unitCost, b.m_unitCost ) )
			{
				return false;
			}
			// Two null dates are equal; a null date and a set date are not.
			if( !Object.Equals( m_entDate, b.m_entDate ) )
			{
				return false;
			}
			if( !Object.Equals( m_iTJour, b.m_iTJour ) )
			{
				return false;
			}
			if( !Object.Equals( m_origITId, b.m_origITId ) )
			{
				return false;
			}
			if( !Object.Equals( m_jourNum, b.m_jourNum ) )
			{
				return false;
			}
			if( !Object.Equals( m_source, b.m_source ) )
			{
				return false;
			}
			if( !Object.Equals( m_trfLoc, b.m_trfLoc ) )
			{
				return false;
			}
			// All-eh, equals.
			return true;
		}

		/// <summary>
		/// Generates a hash value for the current instance of the class.
		/// </summary>
		/// <returns>Returns a hash code for the object.</returns>
		/// <remarks>The hash code is a numeric value used to insert and identify an object in a
		/// hash-based collection.</remarks>
		public override int GetHashCode()
		{
			// Uses only the base hash, which stays consistent with Equals because equal objects
			// must first pass base.Equals.
			return base.GetHashCode();
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>Returns a duplicate of this object.</returns>
		public override object Clone()
		{
			// No fields are copied here, so all field copying relies on base.Clone.
			InvLotDHO inst = (InvLotDHO)base.Clone();

			return inst;
		}

		/// <summary>
		/// Creates a new revision.
		/// </summary>
		/// <returns>Returns the newly-created revision.</returns>
		public override Revision CreateNewRevision()
		{
			// Lots are versioned through an audit-stamp revision.
			return new AuditStampRevision();
		}
		#endregion

		#region Instance Variables

		private int m_id;
		private int m_inventId;
		private int m_invLocId;
		private double m_origQty;
		private double m_qty;
		private double m_value;
		private double m_unitCost;
		private DateTime? m_entDate;
		private Int16 m_iTJour;
		private int m_origITId;
		private int m_jourNum;
		/// <summary>
		/// Starts as String.Empty rather than null, so a new lot never holds a null source.
		/// </summary>
		private string m_source = String.Empty;
		private bool m_trfLoc;
		#endregion
	}
}

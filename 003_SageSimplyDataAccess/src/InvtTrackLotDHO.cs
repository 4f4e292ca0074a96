using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// DHO for IT remove line detail on JC
	/// </summary>
	[Serializable()]
	public class InvtTrackLotDHO : SimplyDHO
	{
		#region Properties
		private int m_iTRecId = 0;
		private short m_lineNum = 0;
		private int m_lotId = 0;		
		private double m_qty = 0;

		/// <summary>
		/// Unique identifier for this IT record
		/// </summary>
		public int ITRecId
		{
			[DebuggerStepThrough]
			get { return m_iTRecId; }
			[DebuggerStepThrough]
			set { m_iTRecId = value; }
		}

		/// <summary>
		/// Line number for the record
		/// </summary>
		public short LineNum
		{
			[DebuggerStepThrough]
			get { return m_lineNum; }
			[DebuggerStepThrough]
			set { m_lineNum = value; }
		}

		/// <summary>
		/// Lot id foreign to tLotCur or tLotHis
		/// </summary>
		public int LotId
		{
			[DebuggerStepThrough]
			get { return m_lotId; }
			[DebuggerStepThrough]
			set { m_lotId = value; }
		}

		/// <summary>
		/// Quantity to be deducted for this line
		/// </summary>
		public double Qty
		{
			[DebuggerStepThrough]
			get { return m_qty; }
			[DebuggerStepThrough]
			set { m_qty = value; }
		}

		/// <summary>
		/// Returns key information
		/// </summary>
		public override KeyInfoBase Key
		{
			// A new key object is built on every read from record id, line number and lot id; Qty
			// is not part of it.
			get { return new KeyInfo<ITRLotKey>(new ITRLotKey(this.ITRecId, this.LineNum, this.LotId)); }
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Inits a DHO.
		/// </summary>
		public InvtTrackLotDHO() : base()
		{
			
		}

		/// <summary>
		/// Inits without requiring any properties
		/// </summary>
		/// <param name="iTRecId"></param>		
		/// <param name="lineNum"></param>
		/// <param name="lotId"></param>
		public InvtTrackLotDHO(int iTRecId, short lineNum, int lotId)
		{
			m_iTRecId = iTRecId;
			m_lineNum = lineNum;
			m_lotId = lotId;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Overriding DHO.Equals
		/// </summary>
		/// <param name="o">obj to compare with this instance</param>
		/// <returns>true if equal, false if not equal</returns>
		public override bool Equals(object o)
		{
			// The base check runs first; the cast below relies on it to reject objects of another
			// type.
			if (!base.Equals(o))
				return false;

			InvtTrackLotDHO obj = (InvtTrackLotDHO)o;
			if (!object.Equals(this.m_iTRecId, obj.m_iTRecId))
				return false;

			if (!object.Equals(this.m_lineNum, obj.m_lineNum))
				return false;

			if (!object.Equals(this.m_lotId, obj.m_lotId))
				return false;

			// The quantity is compared exactly as a double, so values differing only by rounding
			// are unequal.
			if (!object.Equals(this.m_qty, obj.m_qty))
				return false;

			return true;
		}

		/// <summary>
		/// Must override GetHashCode because we are overriding Equals
		/// </summary>
		/// <returns>Our hash code</returns>
		public override int GetHashCode()
		{
			// The base hash is used, so the fields compared in Equals do not affect it.
			return base.GetHashCode();
		}

		/// <summary> 
		/// returns a shallow copy of the object, with the DHO properties copied
		/// </summary>
		public override object Clone()
		{
			// Only the base copy is made; the fields here are value types and come along with it.
			InvtTrackLotDHO cloned = (InvtTrackLotDHO)base.Clone();
			return cloned;
		}
		#endregion
	}
}

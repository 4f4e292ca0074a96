/*
 * Holds the values of one tITRLot row in memory: a record id, a line number and a lot id, which
 * together form the key, plus a quantity. Key wraps the three ids in a new ITRLotKey on every
 * read. Equals adds a comparison of all four fields to the base check, while GetHashCode and Clone
 * come entirely from the base.
 */
using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class InvtTrackLotDHO : SimplyDHO
	{
		 #region Private Members

		private int m_iTRecId;
		private short m_lineNum;
		private int m_lotId;
		private double m_qty;

		 #endregion // Private Members

		 #region Constructors

		public InvtTrackLotDHO()
		{
		}

		/// <summary>
		/// Sets only the three key parts; Qty stays at its default of 0 until it is assigned.
		/// </summary>
		public InvtTrackLotDHO( int iTRecId, short lineNum, int lotId )
		{
			m_iTRecId = iTRecId;
			m_lineNum = lineNum;
			m_lotId = lotId;
		}

		 #endregion // Constructors

		 #region Properties

		public int ITRecId
		{
			get { return m_iTRecId; }
			set { m_iTRecId = value; }
		}

		public short LineNum
		{
			get { return m_lineNum; }
			set { m_lineNum = value; }
		}

		public int LotId
		{
			get { return m_lotId; }
			set { m_lotId = value; }
		}

		public double Qty
		{
			get { return m_qty; }
			set { m_qty = value; }
		}

		public override DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			// Qty is left out, so two objects with different quantities share a key; each get
			// builds a new key object.
			get { return new KeyInfo<KeyInfoWrapper.ITRLotKey>( new KeyInfoWrapper.ITRLotKey( ITRecId, LineNum, LotId ) ); }
		}

		 #endregion // Properties

		 #region Methods

		public override bool Equals(object o)
		{
			if (!base.Equals (o))
				return false;

			InvtTrackLotDHO other = (InvtTrackLotDHO) o;

			if (!object.Equals(this.m_iTRecId, other.m_iTRecId)) return false;
			if (!object.Equals(this.m_lineNum, other.m_lineNum)) return false;
			if (!object.Equals(this.m_lotId, other.m_lotId)) return false;
			if (!object.Equals(this.m_qty, other.m_qty)) return false;

			return true;
		}

		/// <summary>
		/// Uses only the base hash, so objects that Equals calls equal still hash alike as long as
		/// the base hash agrees with base equality.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override object Clone()
		{
			InvtTrackLotDHO copy = (InvtTrackLotDHO)base.Clone();
			return copy;
		}

		 #endregion // Methods
	} // class InvtTrackLotDHO
} // namespace Sage.Simply.DataAccess

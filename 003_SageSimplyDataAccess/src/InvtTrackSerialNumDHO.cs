/*
 * Holds the values of one tITRSNum row: a record id, a line number, a lot id and a serial number
 * id, which together form the key, plus a Status and a NotRpt flag. Key wraps the four ids in a
 * new ITRSNumKey on every read. Equals adds a comparison of all six fields to the base check,
 * while GetHashCode and Clone come from the base.
 */
using System;
using System.Diagnostics;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class InvtTrackSerialNumDHO : SimplyDHO
	{
		 #region Private Members

		private int m_iTRecId;
		private short m_lineNum;
		private int m_lotId;
		private int m_serialNumId;
		private short m_status;
		private bool m_notRpt;

		 #endregion // Private Members

		 #region Constructors

		public InvtTrackSerialNumDHO()
		{
		}

		public InvtTrackSerialNumDHO( int iTRecId, short lineNum, int lotId, int serialNumId )
		{
		}

		 #endregion // Constructors

		 #region Properties

		public int ITRecId
		{
			// DebuggerStepThrough on these accessors makes the debugger step over them instead of
			// into them.
			[DebuggerStepThrough] get { return m_iTRecId; }
			[DebuggerStepThrough] set { m_iTRecId = value; }
		}

		public short LineNum
		{
			[DebuggerStepThrough] get { return m_lineNum; }
			[DebuggerStepThrough] set { m_lineNum = value; }
		}

		public int LotId
		{
			[DebuggerStepThrough] get { return m_lotId; }
			[DebuggerStepThrough] set { m_lotId = value; }
		}

		public int SerialNumId
		{
			[DebuggerStepThrough] get { return m_serialNumId; }
			[DebuggerStepThrough] set { m_serialNumId = value; }
		}

		public short Status
		{
			[DebuggerStepThrough] get { return m_status; }
			[DebuggerStepThrough] set { m_status = value; }
		}

		public bool NotRpt
		{
			[DebuggerStepThrough] get { return m_notRpt; }
			[DebuggerStepThrough] set { m_notRpt = value; }
		}

		public override DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			// Status and NotRpt are not part of the key, so rows that differ only in those two
			// share a key.
			get { return new KeyInfo<KeyInfoWrapper.ITRSNumKey>( new KeyInfoWrapper.ITRSNumKey( ITRecId, LineNum, LotId, SerialNumId ) ); }
		}

		 #endregion // Properties

		 #region Methods

		public override bool Equals(object o)
		{
			if (!base.Equals (o))
				return false;

			// This is reached only after base.Equals returned true, and then each of the six
			// fields must also match.
			InvtTrackSerialNumDHO other = (InvtTrackSerialNumDHO) o;

			if (!object.Equals(this.m_iTRecId, other.m_iTRecId)) return false;
			if (!object.Equals(this.m_lineNum, other.m_lineNum)) return false;
			if (!object.Equals(this.m_lotId, other.m_lotId)) return false;
			if (!object.Equals(this.m_serialNumId, other.m_serialNumId)) return false;
			if (!object.Equals(this.m_status, other.m_status)) return false;
			if (!object.Equals(this.m_notRpt, other.m_notRpt)) return false;

			return true;
		}

		public override int GetHashCode()
		{
			// Uses only the base hash, so objects that Equals calls equal keep matching hashes as
			// long as the base hash agrees with base equality.
			return base.GetHashCode ();
		}

		public override object Clone()
		{
			InvtTrackSerialNumDHO copy = (InvtTrackSerialNumDHO)base.Clone();
			return copy;
		}

		 #endregion // Methods
	} // class InvtTrackSerialNumDHO
} // namespace Sage.Simply.DataAccess

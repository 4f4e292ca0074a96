/*
 * Holds one serial-number row read by OrigSerialNumberBYItrecDLO. The row has its own id, the lot
 * id it belongs to, separate nullable date and time stamps, user and organization id strings, and
 * the serial number text. It also has nStatus, nStatus1, nITJour, szSource and the bTrfLoc flag.
 * The loader sets every value in column order, and Equals compares all of them field by field.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class OrigSerialNumberBYItrecDHO : TransientDHO
	{
		private int m_lId = 0;
		private int m_lInvLotId = 0;
		/// <summary>
		/// Date and time come from two separate nullable columns, so either one can be null on its
		/// own.
		/// </summary>
		private DateTime? m_dtASDate = null;
		private DateTime? m_tmASTime = null;
		/// <summary>
		/// String fields start empty rather than null, so two unfilled instances compare equal.
		/// </summary>
		private string m_sASUserId = string.Empty;
		private string m_sASOrgId = string.Empty;
		private string m_sSerialNum = string.Empty;
		private short m_nStatus = 0;
		private short m_nITJour = 0;
		private string m_szSource = string.Empty;
		private bool m_bTrfLoc = false;
		private short m_nStatus1 = 0;

		public int lId
		{
			get { return m_lId; }
			set { m_lId = value; }
		}
		public int lInvLotId
		{
			get { return m_lInvLotId; }
			set { m_lInvLotId = value; }
		}
		public DateTime? dtASDate
		{
			get { return m_dtASDate; }
			set { m_dtASDate = value; }
		}
		public DateTime? tmASTime
		{
			get { return m_tmASTime; }
			set { m_tmASTime = value; }
		}
		public string sASUserId
		{
			get { return m_sASUserId; }
			set { m_sASUserId = value; }
		}
		public string sASOrgId
		{
			get { return m_sASOrgId; }
			set { m_sASOrgId = value; }
		}
		public string sSerialNum
		{
			get { return m_sSerialNum; }
			set { m_sSerialNum = value; }
		}
		public short nStatus
		{
			get { return m_nStatus; }
			set { m_nStatus = value; }
		}
		public short nITJour
		{
			get { return m_nITJour; }
			set { m_nITJour = value; }
		}
		public string szSource
		{
			get { return m_szSource; }
			set { m_szSource = value; }
		}
		public bool bTrfLoc
		{
			get { return m_bTrfLoc; }
			set { m_bTrfLoc = value; }
		}
		public short nStatus1
		{
			get { return m_nStatus1; }
			set { m_nStatus1 = value; }
		}
		public override bool Equals(object o)
		{
			if (o == null)
				return false;
			if (object.ReferenceEquals(this, o))
				return true;
			if (this.GetType() != o.GetType())
				return false;
			OrigSerialNumberBYItrecDHO other = (OrigSerialNumberBYItrecDHO)o;
			// All twelve fields must match. Strings compare by ordinal value, so null and empty
			// differ. Two null date or time values count as equal, but a null and a set value do
			// not.
			if ((this.m_lId == other.m_lId) && (this.m_lInvLotId == other.m_lInvLotId) && (this.m_dtASDate == other.m_dtASDate) && (this.m_tmASTime == other.m_tmASTime) && (this.m_sASUserId == other.m_sASUserId) && (this.m_sASOrgId == other.m_sASOrgId) && (this.m_sSerialNum == other.m_sSerialNum) && (this.m_nStatus == other.m_nStatus) && (this.m_nITJour == other.m_nITJour) && (this.m_szSource == other.m_szSource) && (this.m_bTrfLoc == other.m_bTrfLoc) && (this.m_nStatus1 == other.m_nStatus1))
				return true;
			else
				return false;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Holder Object for serial numbers used in the inventory detailed synopsis report.
	/// </summary>
	public class InvSerialNumbersRptDataDHO : TransientDHO
	{
		/// <summary>
		/// Id of the inventory item in the tInvent table.
		/// </summary>
		private int m_lInventId;
		/// <summary>
		/// Getter/setter for m_lInventId.
		/// </summary>
		public int lInventId { get { return m_lInventId; } set { m_lInventId = value; } }

		/// <summary>
		/// Part code of the inventory item in tInvent table.
		/// </summary>
		private string m_sPartCode = String.Empty; 
		/// <summary>
		/// Getter/setter for m_sPartCode.
		/// </summary>
		public string sPartCode { get { return m_sPartCode; } set { m_sPartCode = value; } }

		/// <summary>
		/// Name of inventory item in tInvent table.
		/// </summary>
		private string m_sName = String.Empty;
		/// <summary>
		/// Getter/setter for m_sName.
		/// </summary>
		public string sName { get { return m_sName; } set { m_sName = value; } }

		/// <summary>
		/// Foreign name of the inventory item in tInvent table.
		/// </summary>
		private string m_sNameF = String.Empty;
		/// <summary>
		/// Getter/setter for m_sNameF.
		/// </summary>
		public string sNameF { get { return m_sNameF; } set { m_sNameF = value; } }

		/// <summary>
		/// Id of the serial number record in the tInvSNum table.
		/// </summary>
		private int m_lId;
		/// <summary>
		/// Getter/setter for m_lId.
		/// </summary>
		public int lId { get { return m_lId; } set { m_lId = value; } }

		/// <summary>
		/// Serial number of the serial number record in the tInvSNum table.
		/// </summary>
		private string m_sSerialNum = String.Empty;
		/// <summary>
		/// Getter/setter for m_sSerialNum.
		/// </summary>
		public string sSerialNum { get { return m_sSerialNum; } set { m_sSerialNum = value; } }

		/// <summary>
		/// Location code of the serial number record in the tInvSNum table.
		/// </summary>
		private string m_sLocCode;
		/// <summary>
		/// Getter/setter for m_sLocCode.
		/// </summary>
		public string sLocCode { get { return m_sLocCode; } set { m_sLocCode = value; } }

		/// <summary>
		/// Status of the serial number record in tInvSNum table.
		/// </summary>
		private short m_nStatus;
		/// <summary>
		/// Getter/setter for m_nStatus
		/// </summary>
		public short nStatus { get { return m_nStatus; } set { m_nStatus = value; } }

		/// <summary>
		/// Inventory Transaction Journal Number for the serial number record in tInvSNum table.
		/// </summary>
		private short m_nITJour;
		/// <summary>
		/// Getter/setter for m_nITJour
		/// </summary>
		public short nITJour { get { return m_nITJour; } set { m_nITJour = value; } }

		/// <summary>
		/// Source of the serial number record in tInvSNum table.
		/// </summary>
		private string m_szSource = String.Empty;
		/// <summary>
		/// Getter/setter for m_szSource
		/// </summary>
		public string szSource { get { return m_szSource; } set { m_szSource = value; } }

		/// <summary>
		/// Transfer location flag for the serial number record in tInvSNum table.
		/// </summary>
		private bool m_bTrfLoc;
		/// <summary>
		/// Getter/setter for m_bTrfLoc
		/// </summary>
		public bool bTrfLoc { get { return m_bTrfLoc; } set { m_bTrfLoc = value; } }

		/// <summary>
		/// Entry date of the serial number record in tInvSNum table.
		/// </summary>
		private DateTime? m_dtEntDate;
		/// <summary>
		/// Getter/setter for m_dtEntDate
		/// </summary>
		public DateTime? dtEntDate { get { return m_dtEntDate; } set { m_dtEntDate = value; } }

		/// <summary>
		/// Id of the serial number record in tITRec table.
		/// </summary>
		private int m_lITRecID;
		/// <summary>
		/// Getter/setter for m_lITRecID
		/// </summary>
		public int lITRecID { get { return m_lITRecID; } set { m_lITRecID = value; } }

		/// <summary>
		/// Journal Id of the serial number record in tITRec table.
		/// </summary>
		private int m_lJourId;
		/// <summary>
		/// Getter/setter for m_lJourId
		/// </summary>
		public int lJourId { get { return m_lJourId; } set { m_lJourId = value; } }

		/// <summary>
		/// Overriden method which tells if two objects are equal.  This method is mostly used for
		/// testing puposes.
		/// </summary>
		/// <param name="o">the object to compare with.</param>
		/// <returns>true or false.</returns>
		public override bool Equals(object o)
		{
			// A null argument is never equal, so the checks below can read its fields without a
			// null test.
			if (o == null)
				return false;
			// The same instance is equal to itself, so the field-by-field comparison is skipped.
			if (System.Object.ReferenceEquals(this, o))
				return true;
			// The types must match exactly, so a subclass instance never equals a base instance
			// even when all fields match.
			if (this.GetType() != o.GetType())
				return false;

			// The cast is safe because the exact type check above has passed.
			InvSerialNumbersRptDataDHO invSNumData = (InvSerialNumbersRptDataDHO)o;
			// Every field takes part, including the nullable entry date; two null dates compare
			// equal and a null never equals a set date.
			if (m_lInventId == invSNumData.m_lInventId && m_sPartCode == invSNumData.m_sPartCode &&
				m_sName == invSNumData.m_sName && m_sNameF == invSNumData.m_sNameF && m_lId == invSNumData.m_lId &&
				m_sSerialNum == invSNumData.m_sSerialNum && m_sLocCode == invSNumData.m_sLocCode &&
				m_nStatus == invSNumData.m_nStatus && m_nITJour == invSNumData.m_nITJour &&
				m_szSource == invSNumData.m_szSource && m_bTrfLoc == invSNumData.m_bTrfLoc &&
				m_dtEntDate == invSNumData.m_dtEntDate && m_lITRecID == invSNumData.m_lITRecID &&
				m_lJourId == invSNumData.m_lJourId)
				return true;
			// Any single differing field makes the objects unequal.
			return false;
		}

		/// <summary>
		/// Override method that provides a hashcode for this object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash comes from the base class and ignores the fields, so two objects that are
			// Equals may still hash differently; keep this in mind before using these objects as
			// dictionary keys or in hash sets.
			return base.GetHashCode();
		}
	}
}

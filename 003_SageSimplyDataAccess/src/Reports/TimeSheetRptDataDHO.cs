/*
 * Carries one row of the TimeSheetRptDataDLO query as fields behind get/set properties; that
 * loader creates one instance per record and sets all 19 properties in column order. Equals gives
 * value equality over all 19 fields. GetHashCode combines five of those fields, so instances can
 * serve as keys in hashed collections.
 */
namespace Sage.Simply.DataAccess.Reports
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

    /// <summary>
    /// TransientDHO subclass representing the data needed for the
    /// TimeSheetRptDataDLO
    /// </summary>
	public class TimeSheetRptDataDHO : TransientDHO
	{
		#region Private Members
		private string m_sName = string.Empty;
		private int m_lId;
		private int m_lEmpId;
		/// <summary>
		/// Nullable, so a missing date stays null. Its hash then contributes 0, because
		/// Nullable&lt;T&gt;.GetHashCode returns 0 when there is no value.
		/// </summary>
		private DateTime? m_dtDate;
		private string m_sSource = string.Empty;
		private int m_lCustId;
		private int m_lInventId;
		private short m_nStatus;
		private int m_lCurrId;
		private int m_lITRecId;
		private int m_lActTime;
		private int m_lBillTime;
		private double m_dAmount;
		private double m_dAmtInv;
		private int m_lPayTime;
		private short m_nPayRate;
		private short m_nPayStatus;
		private double m_dEstRate;
		private double m_dActRate;
		#endregion

		#region Public Attributes
        public string sName { get { return m_sName; } set { m_sName = value; } }
		public int lId { get { return m_lId; } set { m_lId = value; } }
		public int lEmpId { get { return m_lEmpId; } set { m_lEmpId = value; } }
		public DateTime? dtDate { get { return m_dtDate; } set { m_dtDate = value; } }
		public string sSource { get { return m_sSource; } set { m_sSource = value; } }
		public int lCustId { get { return m_lCustId; } set { m_lCustId = value; } }
		public int lInventId { get { return m_lInventId; } set { m_lInventId = value; } }
		public short nStatus { get { return m_nStatus; } set { m_nStatus = value; } }
		public int lCurrId { get { return m_lCurrId; } set { m_lCurrId = value; } }
		public int lITRecId { get { return m_lITRecId; } set { m_lITRecId = value; } }
		public int lActTime { get { return m_lActTime; } set { m_lActTime = value; } }
		public int lBillTime { get { return m_lBillTime; } set { m_lBillTime = value; } }
		public double dAmount { get { return m_dAmount; } set { m_dAmount = value; } }
		public double dAmtInv { get { return m_dAmtInv; } set { m_dAmtInv = value; } }
		public int lPayTime { get { return m_lPayTime; } set { m_lPayTime = value; } }
		public short nPayRate { get { return m_nPayRate; } set { m_nPayRate = value; } }
		public short nPayStatus { get { return m_nPayStatus; } set { m_nPayStatus = value; } }
		public double dEstRate { get { return m_dEstRate; } set { m_dEstRate = value; } }
		public double dActRate { get { return m_dActRate; } set { m_dActRate = value; } }
		#endregion

		public override bool Equals(object o)
		{
			if (o == null)
				return false;
			if (ReferenceEquals(this, o))
				return true;
			// An exact runtime type match is required, so the cast below cannot fail.
			if (GetType() != o.GetType())
				return false;

			TimeSheetRptDataDHO a = (TimeSheetRptDataDHO)o;
            // All 19 fields are compared, strings by value and doubles exactly, so rates or
            // amounts that differ only by rounding make rows unequal.
            if (m_sName != a.m_sName || m_lId != a.m_lId || m_lEmpId != a.m_lEmpId || m_dtDate != a.m_dtDate || m_sSource != a.m_sSource || m_lCustId != a.m_lCustId || m_lInventId != a.m_lInventId || m_nStatus != a.m_nStatus ||
				                  m_lCurrId != a.m_lCurrId || m_lITRecId != a.m_lITRecId || m_lActTime != a.m_lActTime || m_lBillTime != a.m_lBillTime || m_dAmount != a.m_dAmount || m_dAmtInv != a.m_dAmtInv ||
				                  m_lPayTime != a.m_lPayTime || m_nPayRate != a.m_nPayRate || m_nPayStatus != a.m_nPayStatus || m_dEstRate != a.m_dEstRate || m_dActRate != a.m_dActRate)
				return false;

			return true;
		}
		/// <summary>
		/// The hash uses a subset of the compared fields, leaving out the doubles, so equal rows
		/// hash equally in dictionaries and sets.
		/// </summary>
		public override int GetHashCode()
		{
			// unchecked lets the multiply-and-add wrap on overflow instead of throwing in a
			// checked build.
			unchecked
			{
				int hash = 17;
				// A null name contributes 0. Example with sName null, lId 1, lEmpId 2, dtDate null
				// and lITRecId 3: 17*31+0 = 527, then 527*31+1 = 16338, 16338*31+2 = 506480,
				// 506480*31+0 = 15700880, and 15700880*31+3 = 486727283.
				hash = hash * 31 + (m_sName == null ? 0 : m_sName.GetHashCode());
				hash = hash * 31 + m_lId;
				hash = hash * 31 + m_lEmpId;
				hash = hash * 31 + m_dtDate.GetHashCode();
				hash = hash * 31 + m_lITRecId;
				return hash;
			}
		}
	}
}

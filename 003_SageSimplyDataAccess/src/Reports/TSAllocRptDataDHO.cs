/*
 * Carries one row returned by the TSAllocRptDataDLO query as fields behind get/set properties;
 * that loader creates one instance per record and sets every property in column order. The class
 * is marked serializable, and Equals gives value equality over all 15 fields.
 */
namespace Sage.Simply.DataAccess.Reports
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	/// <summary>
	/// TransientDHO subclass representing the data needed for the
	/// TSAllocRptDataDLO
	/// </summary>
	[Serializable]
	public class TSAllocRptDataDHO : TransientDHO
	{
		#region Private Members
		private string m_sEmpName = string.Empty;
		private string m_sName = string.Empty;
		private string m_sSource = string.Empty;
		private int m_lEmpId;
		private int m_lProjId;
		private int m_lId;
		/// <summary>
		/// Nullable, so a record with no date is kept as null instead of a default date. Equals
		/// treats two nulls as equal and treats null as unequal to any date.
		/// </summary>
		private DateTime? m_dtDate;
		private int m_lCurrId;
		/// <summary>
		/// The t-prefixed values are held as whole ints, as read by GetInt32 in TSAllocRptDataDLO;
		/// this class does no unit conversion.
		/// </summary>
		private int m_tActTime;
		private int m_tBillTime;
		private double m_dBillAmt;
		private int m_tPayTime;
		private double m_dActRate;
		private double m_dEstRate;
		private short m_nPayStatus;
		#endregion

		#region Public Attributes
		public int lEmpId { get { return m_lEmpId; } set { m_lEmpId = value; } }
        public int lProjId { get { return m_lProjId; } set { m_lProjId = value; } }
        public int lId { get { return m_lId; } set { m_lId = value; } }
        public string sEmpName { get { return m_sEmpName; } set { m_sEmpName = value; } }
		public string sName { get { return m_sName; } set { m_sName = value; } }
		public string sSource { get { return m_sSource; } set { m_sSource = value; } }
		public DateTime? dtDate { get { return m_dtDate; } set { m_dtDate = value; } }
		public int lCurrId { get { return m_lCurrId; } set { m_lCurrId = value; } }
		public int tActTime { get { return m_tActTime; } set { m_tActTime = value; } }
		public int tBillTime { get { return m_tBillTime; } set { m_tBillTime = value; } }
		public double dBillAmt { get { return m_dBillAmt; } set { m_dBillAmt = value; } }
		public int tPayTime { get { return m_tPayTime; } set { m_tPayTime = value; } }
		public double dActRate { get { return m_dActRate; } set { m_dActRate = value; } }
		public double dEstRate { get { return m_dEstRate; } set { m_dEstRate = value; } }
		public short nPayStatus { get { return m_nPayStatus; } set { m_nPayStatus = value; } }
		#endregion

		public override bool Equals(object o)
		{
			if (o == null)
				return false;
			if (ReferenceEquals(this, o))
				return true;
			// Only exactly the same runtime type can be equal, so the cast below cannot fail.
			if (GetType() != o.GetType())
				return false;

			TSAllocRptDataDHO a = (TSAllocRptDataDHO)o;
            // All 15 fields are compared, with m_lEmpId checked last. Doubles are compared
            // exactly, so tiny rounding differences in rates or amounts make rows unequal.
            if (m_lProjId != a.m_lProjId
                || m_lId != a.m_lId
                || m_sEmpName != a.m_sEmpName || m_sName != a.m_sName || m_sSource != a.m_sSource || m_dtDate != a.m_dtDate || m_lCurrId != a.m_lCurrId || m_tActTime != a.m_tActTime || m_tBillTime != a.m_tBillTime 
				|| m_dBillAmt != a.m_dBillAmt || m_tPayTime != a.m_tPayTime || m_dActRate != a.m_dActRate || m_dEstRate != a.m_dEstRate || m_nPayStatus != a.m_nPayStatus || m_lEmpId != a.m_lEmpId)
				return false;

			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

/*
 * Holds one row of time-billing report data as private fields behind public get/set properties,
 * and compares two rows by value. Equals returns true only for an object of exactly the same
 * runtime type whose 23 fields all match. Strings start empty and the date starts null until they
 * are set.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data Transfer Object for Time Billing Report Data.
    /// </summary>
    [Serializable]
    public class TimeBillingRptDataDHO : TransientDHO
    {
        #region private members
        /// <summary>
        /// Strings start as string.Empty rather than null, though the setters accept null; numeric
        /// fields start at zero, so two freshly built objects compare equal.
        /// </summary>
        private string m_EmpName = string.Empty;
        private string m_CustName = string.Empty;
        private int m_lCurrncyId;
        private string m_sPartCode = string.Empty;
        private string m_InventName = string.Empty;
        private int m_lId;
        private int m_lEmpId;
        /// <summary>
        /// Nullable: in Equals two null dates count as equal, while a null date never equals a set
        /// one.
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

        #region public members
        public string EmpName { get { return m_EmpName; } set { m_EmpName = value; } }
        public string CustName { get { return m_CustName; } set { m_CustName = value; } }
        public int lCurrncyId { get { return m_lCurrncyId; } set { m_lCurrncyId = value; } }
        public string sPartCode { get { return m_sPartCode; } set { m_sPartCode = value; } }
        public string InventName { get { return m_InventName; } set { m_InventName = value; } }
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

        /// <summary>
        /// The checks run cheapest first: null gives false, the same reference gives true, and a
        /// different runtime type gives false. A derived-class instance therefore never equals a
        /// base instance, even when every field matches.
        /// </summary>
        public override bool Equals(object o)
        {
           if (o == null) return false;
           if (object.ReferenceEquals(this, o)) return true;
           if (GetType() != o.GetType()) return false;

            // This cast cannot fail, because the line above has already proved that the runtime
            // types are identical.
            TimeBillingRptDataDHO timeBillRpt = (TimeBillingRptDataDHO)o;
            // Every field is compared with ==. Strings match by value and case-sensitively, so
            // "Smith" and "smith" differ. Doubles must match exactly, so amounts of 0.1+0.2 and
            // 0.3 are unequal. A NaN amount makes two distinct objects unequal even when one is a
            // field-by-field copy of the other.
            if (m_EmpName == timeBillRpt.m_EmpName &&
                m_CustName == timeBillRpt.m_CustName &&
                m_lCurrncyId == timeBillRpt.m_lCurrncyId &&
                m_sPartCode == timeBillRpt.m_sPartCode &&
                m_InventName == timeBillRpt.m_InventName &&
                m_lId == timeBillRpt.m_lId &&
                m_lEmpId == timeBillRpt.m_lEmpId &&
                m_dtDate == timeBillRpt.m_dtDate &&
                m_sSource == timeBillRpt.m_sSource &&
                m_lCustId == timeBillRpt.m_lCustId &&
                m_lInventId == timeBillRpt.m_lInventId &&
                m_nStatus == timeBillRpt.m_nStatus &&
                m_lCurrId == timeBillRpt.m_lCurrId &&
                m_lITRecId == timeBillRpt.m_lITRecId &&
                m_lActTime == timeBillRpt.m_lActTime &&
                m_lBillTime == timeBillRpt.m_lBillTime &&
                m_dAmount == timeBillRpt.m_dAmount &&
                m_dAmtInv == timeBillRpt.m_dAmtInv &&
                m_lPayTime == timeBillRpt.m_lPayTime &&
                m_nPayRate == timeBillRpt.m_nPayRate &&
                m_nPayStatus == timeBillRpt.m_nPayStatus &&
                m_dEstRate == timeBillRpt.m_dEstRate &&
                m_dActRate == timeBillRpt.m_dActRate)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

/*
 * Holds one row of twenty-five values, and each property reads or writes a single backing field.
 * Equals decides whether two instances carry identical data across all twenty-five fields. The
 * class has no loading logic of its own; whatever fills it sets the properties.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class TimeSlipActivityDataDHO : TransientDHO
    {
        #region Members

        private int m_lTSRecId;
        private int m_lTSLineId; 
        private short m_nLineNum;
        /// <summary>
        /// The three nullable dates start as null rather than DateTime.MinValue, so an unset date
        /// differs from every real value, and two unset dates compare equal in Equals.
        /// </summary>
        private Nullable<DateTime> m_dtASDate = null;
        private Nullable<DateTime> m_tmASTime = null;
        /// <summary>
        /// Strings start as string.Empty, so a new instance never holds a null string, though a
        /// setter can still assign null. Equals treats null and string.Empty as different.
        /// </summary>
        private string m_sASUserId = string.Empty;
        private string m_sASOrgId = string.Empty;
        private int m_lCustId;
        private int m_lCurrId;
        private Nullable<DateTime> m_dtDate = null;
        private string m_sPartCode = string.Empty;
        private int m_lInventId;
        private int m_lBillTime;
        private string m_sDesc = string.Empty;
        /// <summary>
        /// These three doubles are compared by exact value in Equals.
        /// </summary>
        private double m_dPrice;
        private double m_dFlatFee;
        private double m_dAmount;
        private short m_nInvType;
        private bool m_bCanCharge;
        private short m_nStatus;
        private bool m_bOnInv;
        private int m_lEmpId;
        private string m_sSource = string.Empty;
        private int m_lITRecId;
        private bool m_bDisted;

        #endregion // Members

        #region Properties

        public int lTSRecId
        {
            get { return m_lTSRecId; }
            set { m_lTSRecId = value; }
        }
        public int lTSLineId
        {
            get { return m_lTSLineId; }
            set { m_lTSLineId = value; }
        }
        public short nLineNum
        {
            get { return m_nLineNum; }
            set { m_nLineNum = value; }
        }
        public Nullable<DateTime> dtASDate
        {
            get { return m_dtASDate; }
            set { m_dtASDate = value; }
        }
        public Nullable<DateTime> tmASTime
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
        public int lCustId
        {
            get { return m_lCustId; }
            set { m_lCustId = value; }
        }
        public int lCurrId
        {
            get { return m_lCurrId; }
            set { m_lCurrId = value; }
        }
        public Nullable<DateTime> dtDate
        {
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }
        public string sPartCode
        {
            get { return m_sPartCode; }
            set { m_sPartCode = value; }
        }
        public int lInventId
        {
            get { return m_lInventId; }
            set { m_lInventId = value; }
        }
        public int lBillTime
        {
            get { return m_lBillTime; }
            set { m_lBillTime = value; }
        }
        public string sDesc
        {
            get { return m_sDesc; }
            set { m_sDesc = value; }
        }
        public double dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }
        public double dFlatFee
        {
            get { return m_dFlatFee; }
            set { m_dFlatFee = value; }
        }
        public double dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }
        public short nInvType
        {
            get { return m_nInvType; }
            set { m_nInvType = value; }
        }
        public bool bCanCharge
        {
            get { return m_bCanCharge; }
            set { m_bCanCharge = value; }
        }
        public short nStatus
        {
            get { return m_nStatus; }
            set { m_nStatus = value; }
        }
        public bool bOnInv
        {
            get { return m_bOnInv; }
            set { m_bOnInv = value; }
        }
        public int lEmpId
        {
            get { return m_lEmpId; }
            set { m_lEmpId = value; }
        }
        public string sSource
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }
        public int lITRecId
        {
            get { return m_lITRecId; }
            set { m_lITRecId = value; }
        }
        public bool bDisted
        {
            get { return m_bDisted; }
            set { m_bDisted = value; }
        }

        #endregion // Properties

        #region Methods

        public override bool Equals(object o)
        {
            // Null is never equal, even to an instance whose fields all hold their defaults.
            if (o == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }
            // The runtime types must match exactly, so a subclass instance never equals one of
            // this class, even with identical fields.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            TimeSlipActivityDataDHO detailDHO = (TimeSlipActivityDataDHO)o;
            // All twenty-five fields are compared, and the first difference returns false. For
            // example, instances that differ only in m_sDesc, "Setup" versus "setup", are unequal,
            // because string comparison is ordinal and case-sensitive. An m_dAmount of 0.1+0.2
            // versus 0.3 also differs under exact double comparison. Two null m_dtDate values
            // match, but null against a date does not.
            if (m_lTSRecId != detailDHO.m_lTSRecId ||
                m_lTSLineId != detailDHO.m_lTSLineId ||
                m_nLineNum != detailDHO.m_nLineNum ||
                m_dtASDate != detailDHO.m_dtASDate ||
                m_tmASTime != detailDHO.m_tmASTime ||
                m_sASUserId != detailDHO.m_sASUserId ||
                m_sASOrgId != detailDHO.m_sASOrgId ||
                m_lCustId != detailDHO.m_lCustId ||
                m_lCurrId != detailDHO.m_lCurrId ||
                m_dtDate != detailDHO.m_dtDate ||
                m_sPartCode != detailDHO.m_sPartCode ||
                m_lInventId != detailDHO.m_lInventId ||
                m_lBillTime != detailDHO.m_lBillTime ||
                m_sDesc != detailDHO.m_sDesc ||
                m_dPrice != detailDHO.m_dPrice ||
                m_dFlatFee != detailDHO.m_dFlatFee ||
                m_dAmount != detailDHO.m_dAmount ||
                m_nInvType != detailDHO.m_nInvType ||
                m_bCanCharge != detailDHO.m_bCanCharge ||
                m_nStatus != detailDHO.m_nStatus ||
                m_bOnInv != detailDHO.m_bOnInv ||
                m_lEmpId != detailDHO.m_lEmpId ||
                m_sSource != detailDHO.m_sSource ||
                m_lITRecId != detailDHO.m_lITRecId ||
                m_bDisted != detailDHO.m_bDisted )
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion // Methods
    }
}

/*
 * Holds one payment line for the remittance report: payment authority and item ids, a record id,
 * the remittance item text, journal and using dates, and payment and adjustment amounts.
 * RemittanceRptPaymentDataDLO creates it and fills it from a query row. The [Serializable]
 * attribute allows instances to go through .NET serialization.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    [Serializable]
    public class RemittanceRptPaymentDataDHO : TransientDHO
    {
        /// <summary>
        /// RemittanceRptPaymentDataDLO does not set lPayAuthId or lItemId, so rows it loads carry 0
        /// in both unless a caller sets them.
        /// </summary>
        private int m_lPayAuthId;

        public int lPayAuthId
        {
            get { return m_lPayAuthId; }
            set { m_lPayAuthId = value; }
        }
        private int m_lItemId;

        public int lItemId
        {
            get { return m_lItemId; }
            set { m_lItemId = value; }
        }
        private int m_lITRecId;

        public int lITRecId
        {
            get { return m_lITRecId; }
            set { m_lITRecId = value; }
        }
        private String m_sRemitItem;

        public String sRemitItem
        {
            get { return m_sRemitItem; }
            set { m_sRemitItem = value; }
        }
        /// <summary>
        /// Both dates are nullable because the DLO reads them with GetNullableDateTime.
        /// </summary>
        private DateTime? m_dtJournal;

        public DateTime? dtJournal
        {
            get { return m_dtJournal; }
            set { m_dtJournal = value; }
        }
        private DateTime? m_dtUsing;

        public DateTime? dtUsing
        {
            get { return m_dtUsing; }
            set { m_dtUsing = value; }
        }
        private double m_dPayAmt;

        public double dPayAmt
        {
            get { return m_dPayAmt; }
            set { m_dPayAmt = value; }
        }
        private double m_dAdjAmt;

        public double dAdjAmt
        {
            get { return m_dAdjAmt; }
            set { m_dAdjAmt = value; }
        }

        public override bool Equals(object o)
        {
            if (o == null)
                return (false);
            if (Object.ReferenceEquals(this, o))
                return (true);
            if (this.GetType() != o.GetType())
                return (false);
            RemittanceRptPaymentDataDHO other = (RemittanceRptPaymentDataDHO)o;
            // All eight fields must match, including the two ids and both nullable dates. Strings
            // compare by value, and a null date equals only another null.
            if ((m_lPayAuthId == other.m_lPayAuthId) && (m_lItemId == other.m_lItemId) && (m_lITRecId == other.m_lITRecId) && (m_sRemitItem == other.m_sRemitItem) && (m_dtJournal == other.m_dtJournal) && (m_dtUsing == other.m_dtUsing) && (m_dPayAmt == other.m_dPayAmt) && (m_dAdjAmt == other.m_dAdjAmt))
                return true;
            return (false);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

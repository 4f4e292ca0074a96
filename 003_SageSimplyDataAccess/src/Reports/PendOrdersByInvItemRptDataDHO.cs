/*
 * Holds one row of the pending orders by inventory item report as private fields behind get/set
 * properties, and gives the class value equality over all seventeen fields. Equals is true only
 * for another object of exactly the same runtime type whose every field matches. Two rows filled
 * from the same data therefore compare equal even though they are separate instances.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data holder for one row of the pending orders by inventory item report.
    /// </summary>
    [Serializable]
    public class PendOrdersByInvItemRptDataDHO : TransientDHO
    {
        private int m_lSOId;
        private int m_lInventId;
        private int m_lInvLocId;
        /// <summary>
        /// String fields start as string.Empty rather than null, and m_dtSODate starts as null. An
        /// unset string therefore equals "" but not null in Equals.
        /// </summary>
        private string m_sPartCode = string.Empty;
        private int m_lCusId;
        private string m_sName = string.Empty;
        private string m_sSoNum = string.Empty;
        private DateTime? m_dtSODate;
        private double m_dRemaining;
        private double m_dPrice;
        private int m_lTaxCode;
        private int m_lTaxRev;
        private int m_lCurrncyId;
        private double m_dExchRate;
        /// <summary>
        /// nUnitType is a short and sUnits a string, and Equals compares each of them separately.
        /// </summary>
        private short m_nUnitType;
        private string m_sUnits = string.Empty;
        private string m_sDesc = string.Empty;

        public int lSOId
        {
            get { return m_lSOId; }
            set { m_lSOId = value; }
        }
        public int lInventId
        {
            get { return m_lInventId; }
            set { m_lInventId = value; }
        }
        public int lInvLocId
        {
            get { return m_lInvLocId; }
            set { m_lInvLocId = value; }
        }
        public string sPartCode
        {
            get { return m_sPartCode; }
            set { m_sPartCode = value; }
        }
        public int lCusId
        {
            get { return m_lCusId; }
            set { m_lCusId = value; }
        }
        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }
        public string sSoNum
        {
            get { return m_sSoNum; }
            set { m_sSoNum = value; }
        }
        public DateTime? dtSODate
        {
            get { return m_dtSODate; }
            set { m_dtSODate = value; }
        }
        public double dRemaining
        {
            get { return m_dRemaining; }
            set { m_dRemaining = value; }
        }
        public double dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }
        public int lTaxCode
        {
            get { return m_lTaxCode; }
            set { m_lTaxCode = value; }
        }
        public int lTaxRev
        {
            get { return m_lTaxRev; }
            set { m_lTaxRev = value; }
        }
        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }
        public double dExchRate
        {
            get { return m_dExchRate; }
            set { m_dExchRate = value; }
        }
        public short nUnitType
        {
            get { return m_nUnitType; }
            set { m_nUnitType = value; }
        }
        public string sUnits
        {
            get { return m_sUnits; }
            set { m_sUnits = value; }
        }
        public string sDesc
        {
            get { return m_sDesc; }
            set { m_sDesc = value; }
        }

        /// <summary>
        /// Checks run in order: null first, then reference identity as a shortcut, then an exact
        /// GetType match. A derived instance therefore never equals a base one, and the cast below
        /// cannot fail.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (object.ReferenceEquals(this, o)) return true;
            if (this.GetType() != o.GetType()) return false;
            PendOrdersByInvItemRptDataDHO other = (PendOrdersByInvItemRptDataDHO)o;

            // object.Equals boxes each pair. Strings compare by ordinal content and case, so "Box"
            // and "box" differ. Doubles compare exactly: 0.1 + 0.2 and 0.3 are unequal, while two
            // NaN values count as equal. Two null dtSODate values are equal, but null and any date
            // are not.
            return object.Equals(this.m_lSOId, other.m_lSOId) &&
                object.Equals(this.m_lInventId, other.m_lInventId) &&
                object.Equals(this.m_lInvLocId, other.m_lInvLocId) &&
                object.Equals(this.m_sPartCode, other.m_sPartCode) &&
                object.Equals(this.m_lCusId, other.m_lCusId) &&
                object.Equals(this.m_sName, other.m_sName) &&
                object.Equals(this.m_sSoNum, other.m_sSoNum) &&
                object.Equals(this.m_dtSODate, other.m_dtSODate) &&
                object.Equals(this.m_dRemaining, other.m_dRemaining) &&
                object.Equals(this.m_dPrice, other.m_dPrice) &&
                object.Equals(this.m_lTaxCode, other.m_lTaxCode) &&
                object.Equals(this.m_lTaxRev, other.m_lTaxRev) &&
                object.Equals(this.m_lCurrncyId, other.m_lCurrncyId) &&
                object.Equals(this.m_dExchRate, other.m_dExchRate) &&
                object.Equals(this.m_nUnitType, other.m_nUnitType) &&
                object.Equals(this.m_sUnits, other.m_sUnits) &&
                object.Equals(this.m_sDesc, other.m_sDesc);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

/*
 * Holds one row of the vendor list as plain properties over private fields, filled by
 * VendorListRecDLO. Several properties drop the field prefix (Phone, BalanceOwing,
 * BalanceOwingAsAt, AmtAsAt, AmtAsAtHm). Equals requires the same runtime type and a match on all
 * fourteen fields.
 */
namespace Sage.Simply.DataAccess
{
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Flat DHO for Vendor List report. No business methods or validateors.
    /// </summary>
    public class VendorListRecDHO : TransientDHO
    {
        
        private int m_lId;
        private string m_sName = string.Empty;
        /// <summary>
        /// Exposed as Phone; like the name, it starts empty rather than null.
        /// </summary>
        private string m_phone = string.Empty;
        private bool m_bInactive;
        private double m_dAmtYtd;
        private double m_dAmtYtdHm;
        private bool m_bMisc1099;
        private bool m_bPayAuth;
        private int m_lCurrncyId;
        /// <summary>
        /// Exposed as BalanceOwing; the as-at balance below is a separate value read from its own
        /// column.
        /// </summary>
        private double m_balanceOwing;
        private int m_lDfltDptId;
        private double m_balanceOwingAsAt;
        /// <summary>
        /// Backs AmtAsAt, and together with m_dAmtAsAtHm it parallels the m_dAmtYtd and m_dAmtYtdHm
        /// pair.
        /// </summary>
        private double m_dAmtAsAt;
        private double m_dAmtAsAtHm;
        
        public int lId
        {
            get {return m_lId;}
            set {m_lId = value;}
        }

        public string sName
        {
            get {return m_sName;}
            set {m_sName = value;}
        }

        public string Phone
        {
            get { return m_phone  ; }
            set { m_phone = value ; }
        }

        public bool bInactive
        {
            get {return m_bInactive;}
            set {m_bInactive = value;}
        }

        public double dAmtYtd
        {
            get {return m_dAmtYtd;}
            set {m_dAmtYtd = value;}
        }

        public double dAmtYtdHm
        {
            get {return m_dAmtYtdHm;}
            set {m_dAmtYtdHm = value;}
        }

        public bool bMisc1099
        {
            get {return m_bMisc1099;}
            set {m_bMisc1099 = value;}
        }

        public bool bPayAuth
        {
            get {return m_bPayAuth;}
            set {m_bPayAuth = value;}
        }

        public int lCurrncyId
        {
            get {return m_lCurrncyId;}
            set {m_lCurrncyId = value;}
        }

        public double BalanceOwing
        {
            get { return m_balanceOwing; }
            set { m_balanceOwing = value; }
        }

        public int lDfltDptId
        {
            get {return m_lDfltDptId;}
            set {m_lDfltDptId = value;}
        }

        public double BalanceOwingAsAt 
        { 
            get { return m_balanceOwingAsAt; } 
            set { m_balanceOwingAsAt = value; } 
        }

        public double AmtAsAt
        {
            get { return m_dAmtAsAt; }
            set { m_dAmtAsAt = value; }
        }

        public double AmtAsAtHm
        {
            get { return m_dAmtAsAtHm; }
            set { m_dAmtAsAtHm = value; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/>
        /// is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="o">A hashable instance that may or may
        /// not equal the current instance.</param>
        /// <returns>True if this <see cref="object"/> matches the 
        /// supplied one.
        /// </returns>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            // The same instance is equal here even if a double field holds NaN, which would fail
            // the == comparisons below.
            if (object.ReferenceEquals(this, o)) return true;

            // This is an exact type check, so a derived instance never equals this one.
            if (this.GetType() != o.GetType())return false;

            // The cast cannot throw after the type check.
            VendorListRecDHO vendorListRecDHO = (VendorListRecDHO)o;

            // All fourteen fields must match. Doubles compare exactly, so balances of 0.1 + 0.2
            // and 0.3 differ, and strings compare ordinally, so "a" and "A" differ.
            if (this.m_lId == vendorListRecDHO.m_lId
                && this.m_sName == vendorListRecDHO.m_sName
                && this.m_phone == vendorListRecDHO.m_phone
                && this.m_bInactive == vendorListRecDHO.m_bInactive
                && this.m_dAmtYtd == vendorListRecDHO.m_dAmtYtd
                && this.m_dAmtYtdHm == vendorListRecDHO.m_dAmtYtdHm
                && this.m_bMisc1099 == vendorListRecDHO.m_bMisc1099
                && this.m_bPayAuth == vendorListRecDHO.m_bPayAuth
                && this.m_lCurrncyId == vendorListRecDHO.m_lCurrncyId
                && this.m_balanceOwing == vendorListRecDHO.m_balanceOwing
                && this.m_lDfltDptId == vendorListRecDHO.m_lDfltDptId
                && this.m_balanceOwingAsAt == vendorListRecDHO.m_balanceOwingAsAt
                && this.m_dAmtAsAt == vendorListRecDHO.m_dAmtAsAt
                && this.m_dAmtAsAtHm == vendorListRecDHO.m_dAmtAsAtHm)
                return true;

            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

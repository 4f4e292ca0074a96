/*
 * Carries one vendor row of the vendor group list report as a serializable TransientDHO, with a
 * private backing field and a plain get/set property for each column. VendorGrpListRptDataDLO
 * creates instances through CreateDHO and assigns the properties in a fixed column order while
 * reading query results. Equals compares all 35 fields by value, so two instances holding
 * identical values compare equal even when they are separate objects.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Represents a vendor record in the vendor group list report
    /// </summary>
    [Serializable()]
    public class VendorGrpListRptDataDHO : TransientDHO
    {
        /// <summary>
        /// General override(checks  for concurrency)
        /// </summary>
        public override bool Equals(object o)
        {
            // A null argument is never equal, and checking it first keeps the o.GetType() call
            // below from throwing.
            if (o == null)
                return false;
            // The same instance returns true at once, without walking the field list.
            if (object.ReferenceEquals(this, o))
                return true;
            // The runtime types must match exactly. An instance of a subclass never equals a
            // VendorGrpListRptDataDHO, even when every field matches.
            if (this.GetType() != o.GetType())
                return false;
            // The cast cannot fail here, because the type check above has already confirmed that o
            // is exactly this type.
            VendorGrpListRptDataDHO dho = (VendorGrpListRptDataDHO)o;
            // Fields are compared one at a time in declaration order, and the first difference
            // returns false. String fields use the string != operator, which compares text, so two
            // distinct string objects with the same characters still match.
            if (this.m_lId        != dho.m_lId) return false;
            if (this.m_sName      != dho.m_sName) return false;
            if (this.m_sCntcName  != dho.m_sCntcName)  return false;
            if (this.m_sStreet1   != dho.m_sStreet1) return false;
            if (this.m_sStreet2   != dho.m_sStreet2) return false;
            if (this.m_sCity      != dho.m_sCity) return false;
            if (this.m_sProvState != dho.m_sProvState) return false;
            if (this.m_sCountry   != dho.m_sCountry) return false;
            if (this.m_sPostalZip != dho.m_sPostalZip) return false;
            if (this.m_sPhone1    != dho.m_sPhone1) return false;
            if (this.m_sPhone2    != dho.m_sPhone2) return false;
            if (this.m_sFax       != dho.m_sFax) return false;
            if (this.m_sEmail     != dho.m_sEmail)  return false;
            if (this.m_sWebSite   != dho.m_sWebSite) return false;
            // Nullable dates count as equal when both are null, and as unequal when only one side
            // has a value.
            if (this.m_dtSince    != dho.m_dtSince) return false;
            if (this.m_dtLastPur  != dho.m_dtLastPur)    return false;
            if (this.m_bInactive  != dho.m_bInactive) return false;
            // Doubles are compared exactly, with no tolerance, so values that differ only in their
            // last bit make the two objects unequal.
            if (this.m_dTotal     != dho.m_dTotal) return false;
            if (this.m_dYtd       != dho.m_dYtd) return false;
            if (this.m_lCurrncyId != dho.m_lCurrncyId) return false;
            if (this.m_lDfltDptId != dho.m_lDfltDptId) return false;
            if (this.m_sDeptCode  != dho.m_sDeptCode) return false;
            if (this.m_sDeptDesc  != dho.m_sDeptDesc) return false;
            if (this.m_sDeptDescF != dho.m_sDeptDescF) return false;
            if (this.m_sUsrDfnd1  != dho.m_sUsrDfnd1) return false; 
            if (this.m_sUsrDfnd2  != dho.m_sUsrDfnd2) return false;
            if (this.m_sUsrDfnd3  != dho.m_sUsrDfnd3) return false;
            if (this.m_sUsrDfnd4  != dho.m_sUsrDfnd4) return false;
            if (this.m_sUsrDfnd5  != dho.m_sUsrDfnd5) return false;
            if (this.m_fDiscPay   != dho.m_fDiscPay) return false;
            if (this.m_nDiscDay   != dho.m_nDiscDay) return false;
            if (this.m_nNetDay    != dho.m_nNetDay) return false;
            if (this.m_dCCYrAdjPy != dho.m_dCCYrAdjPy) return false;
            if (this.m_dCCYrClrPy != dho.m_dCCYrClrPy) return false;
            // sTaxId is the only string field that can start as null. The != operator treats two
            // nulls as equal, and null against any text as unequal.
            if (this.m_sTaxId     != dho.m_sTaxId) return false;

            // This line is reached only when all 35 fields match.
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The loader fills this identifier from result column 0.
        /// </summary>
        private int m_lId;
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }
        
        /// <summary>
        /// String fields start as string.Empty, so an instance that was never filled reports empty
        /// text rather than null.
        /// </summary>
        private string m_sName = string.Empty;
        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        private string m_sCntcName = string.Empty;
        public string sCntcName
        {
            get { return m_sCntcName; }
            set { m_sCntcName = value; }
        }
 
        private string m_sStreet1 = string.Empty;
        public string sStreet1
        {
            get { return m_sStreet1; }
            set { m_sStreet1 = value; }
        }

        private string m_sStreet2 = string.Empty;
        public string sStreet2
        {
            get { return m_sStreet2; }
            set { m_sStreet2 = value; }
        }

        private string m_sCity = string.Empty;
        public string sCity
        {
            get { return m_sCity; }
            set { m_sCity = value; }
        }

        private string m_sProvState = string.Empty;
        public string sProvState
        {
            get { return m_sProvState; }
            set { m_sProvState = value; }
        }

        private string m_sCountry = string.Empty;
        public string sCountry
        {
            get { return m_sCountry; }
            set { m_sCountry = value; }
        }

        private string m_sPostalZip = string.Empty;
        public string sPostalZip
        {
            get { return m_sPostalZip; }
            set { m_sPostalZip = value; }
        }

        private string m_sPhone1 = string.Empty;
        public string sPhone1
        {
            get { return m_sPhone1; }
            set { m_sPhone1 = value; }
        }

        private string m_sPhone2 = string.Empty;
        public string sPhone2
        {
            get { return m_sPhone2; }
            set { m_sPhone2 = value; }
        }
        private string m_sFax = string.Empty;

        public string sFax
        {
            get { return m_sFax; }
            set { m_sFax = value; }
        }

        private string m_sEmail = string.Empty;
        public string sEmail
        {
            get { return m_sEmail; }
            set { m_sEmail = value; }
        }

        private string m_sWebSite = string.Empty;
        public string sWebSite
        {
            get { return m_sWebSite; }
            set { m_sWebSite = value; }
        }

        /// <summary>
        /// This field holds whatever GetNullableDateTime returns for column 14, so it can be null.
        /// dtLastPur below is filled the same way from column 15.
        /// </summary>
        private DateTime? m_dtSince;
        public DateTime? dtSince
        {
            get { return m_dtSince; }
            set { m_dtSince = value; }
        }

        private DateTime? m_dtLastPur;
        public DateTime? dtLastPur
        {
            get { return m_dtLastPur; }
            set { m_dtLastPur = value; }
        }

        /// <summary>
        /// The loader fills this from column 16 through GetBooleanByte rather than a plain boolean
        /// read.
        /// </summary>
        private bool m_bInactive;
        public bool bInactive
        {
            get { return m_bInactive; }
            set { m_bInactive = value; }
        }

        /// <summary>
        /// This and every other double amount is read with GetDouble and a third argument of 0.
        /// </summary>
        private double m_dTotal;
        public double dTotal
        {
            get { return m_dTotal; }
            set { m_dTotal = value; }
        }

        private double m_dYtd;
        public double dYtd
        {
            get { return m_dYtd; }
            set { m_dYtd = value; }
        }

        private int m_lCurrncyId;
        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        /// <summary>
        /// The department id comes from column 20. The three department text fields that follow
        /// come from columns 21 to 23 of the same row.
        /// </summary>
        private int m_lDfltDptId;
        public int lDfltDptId
        {
            get { return m_lDfltDptId; }
            set { m_lDfltDptId = value; }
        }

        private string m_sDeptCode = string.Empty;
        public string sDeptCode
        {
            get { return m_sDeptCode; }
            set { m_sDeptCode = value; }
        }

        private string m_sDeptDesc = string.Empty;
        public string sDeptDesc
        {
            get { return m_sDeptDesc; }
            set { m_sDeptDesc = value; }
        }

        private string m_sDeptDescF = string.Empty;
        public string sDeptDescF
        {
            get { return m_sDeptDescF; }
            set { m_sDeptDescF = value; }
        }

        /// <summary>
        /// The five user-defined text fields come from columns 24 to 28, and Equals compares each
        /// one separately.
        /// </summary>
        private string m_sUsrDfnd1 = string.Empty;
        public string sUsrDfnd1
        {
            get { return m_sUsrDfnd1; }
            set { m_sUsrDfnd1 = value; }
        }

        private string m_sUsrDfnd2 = string.Empty;
        public string sUsrDfnd2
        {
            get { return m_sUsrDfnd2; }
            set { m_sUsrDfnd2 = value; }
        }
        private string m_sUsrDfnd3 = string.Empty;
        public string sUsrDfnd3
        {
            get { return m_sUsrDfnd3; }
            set { m_sUsrDfnd3 = value; }
        }
        private string m_sUsrDfnd4 = string.Empty;
        public string sUsrDfnd4
        {
            get { return m_sUsrDfnd4; }
            set { m_sUsrDfnd4 = value; }
        }

        private string m_sUsrDfnd5 = string.Empty;
        public string sUsrDfnd5
        {
            get { return m_sUsrDfnd5; }
            set { m_sUsrDfnd5 = value; }
        }

        private double m_fDiscPay;
        public double fDiscPay
        {
            get { return m_fDiscPay; }
            set { m_fDiscPay = value; }
        }

        /// <summary>
        /// This field is a short because the loader reads it with GetInt16 from column 30. nNetDay
        /// below is read the same way from column 31.
        /// </summary>
        private short m_nDiscDay;
        public short nDiscDay
        {
            get { return m_nDiscDay; }
            set { m_nDiscDay = value; }
        }

        private short m_nNetDay;
        public short nNetDay
        {
            get { return m_nNetDay; }
            set { m_nNetDay = value; }
        }

        private double m_dCCYrAdjPy;
        public double dCCYrAdjPy
        {
            get { return m_dCCYrAdjPy; }
            set { m_dCCYrAdjPy = value; }
        }

        private double m_dCCYrClrPy;
        public double dCCYrClrPy
        {
            get { return m_dCCYrClrPy; }
            set { m_dCCYrClrPy = value; }
        }
        /// <summary>
        /// Unlike the other string fields, this one has no initializer, so it stays null until the
        /// loader or a caller assigns it.
        /// </summary>
        private string m_sTaxId;
        public string sTaxId
        {
            get { return m_sTaxId; }
            set { m_sTaxId = value; }
        }
    }
}

/*
 * Holds one row of the customer group list report as a flat set of settable fields: strings start
 * empty, the two dates start null, and numbers and flags start at zero or false.
 * CustGrpListRptDataDLO creates a blank instance of this type and fills every property from a data
 * record by column position, so these fields follow that column order. Equals compares all 38
 * fields by value. GetHashCode defers to the base type.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Marked serializable, so every private field below, including the nullable dates, is part of
    /// the serialized form.
    /// </summary>
    [System.Serializable]
    public class CustGrpListRptDataDHO : TransientDHO
    {
        #region IDHO Memberes

        /// <summary>
        /// Has no initializer, so it starts at 0 like the other numeric fields; the DLO loads it
        /// from column 0 of each record.
        /// </summary>
        int m_lId;
        /// <summary>
        /// Strings start as empty rather than null, so an instance that was never filled holds no
        /// null strings. The setters do no checks, so an explicit null assignment is still stored.
        /// </summary>
        private string m_sName = string.Empty;
        private string m_sCntcName = string.Empty;
        private string m_sStreet1 = string.Empty;
        private string m_sStreet2 = string.Empty;
        private string m_sCity = string.Empty;
        private string m_sProvState = string.Empty;
        private string m_sCountry = string.Empty;
        private string m_sPostalZip = string.Empty;
        private string m_sPhone1 = string.Empty;
        private string m_sPhone2 = string.Empty;
        private string m_sFax = string.Empty;
        private string m_sEmail = string.Empty;
        private string m_sWebSite = string.Empty;
        /// <summary>
        /// Both dates are nullable and start as null. In Equals, two nulls count as equal, and a
        /// null against any date counts as a mismatch.
        /// </summary>
        private DateTime? m_dtSince = null;
        private DateTime? m_dtLastSal = null;
        /// <summary>
        /// The two flags start false, which matches the fallback the DLO passes when it reads them
        /// from columns 16 and 17.
        /// </summary>
        private bool m_bInactive = false;
        private bool m_bIntCust = false;

        /// <summary>
        /// These amounts are doubles that Equals compares with exact inequality. Values that differ
        /// only by floating-point rounding count as different, and a field holding NaN never
        /// matches, since NaN != NaN.
        /// </summary>
        private double m_dTotal = 0.0;
        private double m_dYtd = 0.0;
        private double m_dCrLimit = 0.0;

        /// <summary>
        /// Read from column 21, with 0 as the fallback value.
        /// </summary>
        private int m_lCurrncyId = 0;

        /// <summary>
        /// The DLO reads the department id and the three department text fields together from
        /// columns 22 to 25.
        /// </summary>
        private int m_lDfltDptId = 0;
        private string m_sDeptCode = string.Empty;
        private string m_sDeptDesc = string.Empty;
        private string m_sDeptDescF = string.Empty;

        /// <summary>
        /// Five text fields read from columns 26 to 30. They are compared one by one in Equals like
        /// every other field.
        /// </summary>
        private string m_sUsrDfnd1 = string.Empty;
        private string m_sUsrDfnd2 = string.Empty;
        private string m_sUsrDfnd3 = string.Empty;
        private string m_sUsrDfnd4 = string.Empty;
        private string m_sUsrDfnd5 = string.Empty;
        /// <summary>
        /// Read from column 31. The property that exposes it is named Salesperson, without the s
        /// prefix the other string properties use.
        /// </summary>
        private string m_salesperson = string.Empty;
        private string m_PrcDesc = string.Empty;
        private string m_PrcDescF = string.Empty;

        /// <summary>
        /// Read from column 34 with GetInt32.
        /// </summary>
        private int m_lTaxCode = 0;

        /// <summary>
        /// Read from column 35 with GetDouble, so it keeps its fractional part.
        /// </summary>
        private double m_fDiscPay = 0;

        /// <summary>
        /// This field and m_nNetDay are short and are read with GetInt16 from columns 36 and 37,
        /// the last two columns.
        /// </summary>
        private short m_nDiscDay = 0;

        private short m_nNetDay = 0;

        /// <summary>
        /// Every property below passes straight through to its field with no validation. Negative,
        /// out-of-range or null values are stored exactly as given.
        /// </summary>
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string sCntcName
        {
            get { return m_sCntcName; }
            set { m_sCntcName = value; }
        }

        public string sStreet1
        {
            get { return m_sStreet1; }
            set { m_sStreet1 = value; }
        }

        public string sStreet2
        {
            get { return m_sStreet2; }
            set { m_sStreet2 = value; }
        }

        public string sCity
        {
            get { return m_sCity; }
            set { m_sCity = value; }
        }

        public string sProvState
        {
            get { return m_sProvState; }
            set { m_sProvState = value; }
        }

        public string sCountry
        {
            get { return m_sCountry; }
            set { m_sCountry = value; }
        }

        public string sPostalZip
        {
            get { return m_sPostalZip; }
            set { m_sPostalZip = value; }
        }

        public string sPhone1
        {
            get { return m_sPhone1; }
            set { m_sPhone1 = value; }
        }

        public string sPhone2
        {
            get { return m_sPhone2; }
            set { m_sPhone2 = value; }
        }

        public string sFax
        {
            get { return m_sFax; }
            set { m_sFax = value; }
        }

        public string sEmail
        {
            get { return m_sEmail; }
            set { m_sEmail = value; }
        }

        public string sWebSite
        {
            get { return m_sWebSite; }
            set { m_sWebSite = value; }
        }

        /// <summary>
        /// Nullable so that a missing date can stay null instead of taking a sentinel value.
        /// </summary>
        public DateTime? dtSince
        {
            get { return m_dtSince; }
            set { m_dtSince = value; }
        }

        public DateTime? dtLastSal
        {
            get { return m_dtLastSal; }
            set { m_dtLastSal = value; }
        }

        /// <summary>
        /// Plain bool, filled from a byte column through GetBooleanByte in the DLO.
        /// </summary>
        public bool bInactive
        {
            get { return m_bInactive; }
            set { m_bInactive = value; }
        }

        public bool bIntCust
        {
            get { return m_bIntCust; }
            set { m_bIntCust = value; }
        }

        public double dTotal
        {
            get { return m_dTotal; }
            set { m_dTotal = value; }
        }

        public double dYtd
        {
            get { return m_dYtd; }
            set { m_dYtd = value; }
        }

        public double dCrLimit
        {
            get { return m_dCrLimit; }
            set { m_dCrLimit = value; }
        }

        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        public int lDfltDptId
        {
            get { return m_lDfltDptId; }
            set { m_lDfltDptId = value; }
        }

        public string sDeptCode
        {
            get { return m_sDeptCode; }
            set { m_sDeptCode = value; }
        }

        public string sDeptDesc
        {
            get { return m_sDeptDesc; }
            set { m_sDeptDesc = value; }
        }

        public string sDeptDescF
        {
            get { return m_sDeptDescF; }
            set { m_sDeptDescF = value; }
        }

        public string sUsrDfnd1
        {
            get { return m_sUsrDfnd1; }
            set { m_sUsrDfnd1 = value; }
        }

        public string sUsrDfnd2
        {
            get { return m_sUsrDfnd2; }
            set { m_sUsrDfnd2 = value; }
        }

        public string sUsrDfnd3
        {
            get { return m_sUsrDfnd3; }
            set { m_sUsrDfnd3 = value; }
        }

        public string sUsrDfnd4
        {
            get { return m_sUsrDfnd4; }
            set { m_sUsrDfnd4 = value; }
        }

        public string sUsrDfnd5
        {
            get { return m_sUsrDfnd5; }
            set { m_sUsrDfnd5 = value; }
        }

        public string Salesperson
        {
            get { return m_salesperson; }
            set { m_salesperson = value; }
        }

        public string PrcDesc
        {
            get { return m_PrcDesc; }
            set { m_PrcDesc = value; }
        }

        public string PrcDescF
        {
            get { return m_PrcDescF; }
            set { m_PrcDescF = value; }
        }

        public int lTaxCode
        {
            get { return m_lTaxCode; }
            set { m_lTaxCode = value; }
        }

        public double fDiscPay
        {
            get { return m_fDiscPay; }
            set { m_fDiscPay = value; }
        }

        public short nDiscDay
        {
            get { return m_nDiscDay; }
            set { m_nDiscDay = value; }
        }

        public short nNetDay
        {
            get { return m_nNetDay; }
            set { m_nNetDay = value; }
        }

        #endregion

        #region Equatable Overrides

        /// <summary>
        /// Compare for value equality
        /// </summary>
        /// <param name="o">the object to compare to</param>
        /// <returns>true if the objects are equal</returns>
        public override bool Equals(object o)
        {
            // check for null
            if (o == null)
            {
                // A null argument never equals an instance, so a.Equals(null) is false rather than
                // throwing.
                return false;
            }

            // check for referential equality
            if (Object.ReferenceEquals(this, o))
            {
                // If both references point to the same instance, the check returns true before any
                // field is compared.
                return true;
            }

            // This needs an exact type match rather than an is check. An instance of a derived
            // type never equals an instance of this class, even if every field matches, and this
            // keeps the comparison symmetric.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            // cast to the known type
            CustGrpListRptDataDHO test = (CustGrpListRptDataDHO)o;

            // check for value mis-match
            if (
                m_lId != test.m_lId ||
                m_sName != test.m_sName ||
                m_sCntcName != test.m_sCntcName ||
                m_sStreet1 != test.m_sStreet1 ||
                m_sStreet2 != test.m_sStreet2 ||
                m_sCity != test.m_sCity ||
                m_sProvState != test.m_sProvState ||
                m_sCountry != test.m_sCountry ||
                m_sPostalZip != test.m_sPostalZip ||
                m_sPhone1 != test.m_sPhone1 ||
                m_sPhone2 != test.m_sPhone2 ||
                m_sFax != test.m_sFax ||
                m_sEmail != test.m_sEmail ||
                m_sWebSite != test.m_sWebSite ||
                m_dtSince != test.m_dtSince ||
                m_dtLastSal != test.m_dtLastSal ||
                m_bInactive != test.m_bInactive ||
                m_bIntCust != test.m_bIntCust ||
                m_dTotal != test.m_dTotal ||
                m_dYtd != test.m_dYtd ||
                m_dCrLimit != test.m_dCrLimit ||
                m_lCurrncyId != test.m_lCurrncyId ||
                m_lDfltDptId != test.m_lDfltDptId ||
                m_sDeptCode != test.m_sDeptCode ||
                m_sDeptDesc != test.m_sDeptDesc ||
                m_sDeptDescF != test.m_sDeptDescF ||
                m_sUsrDfnd1 != test.m_sUsrDfnd1 ||
                m_sUsrDfnd2 != test.m_sUsrDfnd2 ||
                m_sUsrDfnd3 != test.m_sUsrDfnd3 ||
                m_sUsrDfnd4 != test.m_sUsrDfnd4 ||
                m_sUsrDfnd5 != test.m_sUsrDfnd5 ||
                m_salesperson != test.m_salesperson ||
                m_PrcDesc != test.m_PrcDesc ||
                m_PrcDescF != test.m_PrcDescF ||
                m_lTaxCode != test.m_lTaxCode ||
                m_fDiscPay != test.m_fDiscPay ||
                m_nDiscDay != test.m_nDiscDay ||
                m_nNetDay != test.m_nNetDay
                ) { return false; }

            // Reached only when all 38 fields match. Strings compare by content through string's
            // != operator, so two different string instances with the same text still match, and
            // null only matches null.
            return true;
        }

        /// <summary>
        /// get the persistent hash code
        /// </summary>
        /// <returns>currently comparing base hash codes</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}

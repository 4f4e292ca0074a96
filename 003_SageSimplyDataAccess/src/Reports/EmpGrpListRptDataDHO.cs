/*
 * Holds one employee row for the grouped employee list report as private fields behind plain
 * get/set properties, with no validation, formatting or derived values. Every string field starts
 * as string.Empty, so a row that was never filled reads as blanks rather than null. dtHire and
 * dtTerm start as null, and the amounts and ids start at 0.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// One employee row of the grouped employee list report: address, dates, year-to-date pay, department, job category and custom fields.
    /// </summary>
    public class EmpGrpListRptDataDHO : TransientDHO
    {
        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }

        /// <summary>
        /// sName, sName1 and sNameF are three independent strings, and setting one never changes
        /// the others.
        /// </summary>
        private string m_sName = string.Empty;
        public string sName { get { return m_sName; } set { m_sName = value; } }

        /// <summary>
        /// Address parts are kept as separate strings, so joining them into one line is left to the
        /// code that prints the report.
        /// </summary>
        private string m_sStreet1 = string.Empty;
        public string sStreet1 { get { return m_sStreet1; } set { m_sStreet1 = value; } }

        private string m_sStreet2 = string.Empty;
        public string sStreet2 { get { return m_sStreet2; } set { m_sStreet2 = value; } }

        private string m_sCity = string.Empty;
        public string sCity { get { return m_sCity; } set { m_sCity = value; } }

        private string m_sProvState = string.Empty;
        public string sProvState { get { return m_sProvState; } set { m_sProvState = value; } }

        private string m_sCountry = string.Empty;
        public string sCountry { get { return m_sCountry; } set { m_sCountry = value; } }

        private string m_sPostalZip = string.Empty;
        public string sPostalZip { get { return m_sPostalZip; } set { m_sPostalZip = value; } }

        private string m_sPhone1 = string.Empty;
        public string sPhone1 { get { return m_sPhone1; } set { m_sPhone1 = value; } }

        private string m_sPhone2 = string.Empty;
        public string sPhone2 { get { return m_sPhone2; } set { m_sPhone2 = value; } }

        /// <summary>
        /// A plain flag: setting it does not clear dtTerm or any other field.
        /// </summary>
        private bool m_bInactive;
        public bool bInactive { get { return m_bInactive; } set { m_bInactive = value; } }

        /// <summary>
        /// Nullable, so an employee with no hire date keeps null instead of DateTime.MinValue;
        /// dtTerm further down follows the same rule.
        /// </summary>
        private DateTime? m_dtHire;
        public DateTime? dtHire { get { return m_dtHire; } set { m_dtHire = value; } }

        /// <summary>
        /// dGross, dHeld and dNet are each stored as given; the class never derives dNet from the
        /// other two, so all three must be filled for the report to show them.
        /// </summary>
        private double m_dGross;
        public double dGross { get { return m_dGross; } set { m_dGross = value; } }

        private double m_dHeld;
        public double dHeld { get { return m_dHeld; } set { m_dHeld = value; } }

        private double m_dNet;
        public double dNet { get { return m_dNet; } set { m_dNet = value; } }

        /// <summary>
        /// Five custom text fields, sUsrDfnd1 to sUsrDfnd5, each starting empty and set
        /// independently.
        /// </summary>
        private string m_sUsrDfnd1 = string.Empty;
        public string sUsrDfnd1 { get { return m_sUsrDfnd1; } set { m_sUsrDfnd1 = value; } }

        private string m_sUsrDfnd2 = string.Empty;
        public string sUsrDfnd2 { get { return m_sUsrDfnd2; } set { m_sUsrDfnd2 = value; } }

        private string m_sUsrDfnd3 = string.Empty;
        public string sUsrDfnd3 { get { return m_sUsrDfnd3; } set { m_sUsrDfnd3 = value; } }

        private string m_sUsrDfnd4 = string.Empty;
        public string sUsrDfnd4 { get { return m_sUsrDfnd4; } set { m_sUsrDfnd4 = value; } }

        private string m_sUsrDfnd5 = string.Empty;
        public string sUsrDfnd5 { get { return m_sUsrDfnd5; } set { m_sUsrDfnd5 = value; } }

        private double m_dBenefits;
        public double dBenefits { get { return m_dBenefits; } set { m_dBenefits = value; } }

        private DateTime? m_dtTerm;
        public DateTime? dtTerm { get { return m_dtTerm; } set { m_dtTerm = value; } }

        /// <summary>
        /// sDeptCode, sDeptDesc and sDeptDescF are stored side by side, with no link kept between
        /// the code and its descriptions.
        /// </summary>
        private string m_sDeptCode = string.Empty;
        public string sDeptCode { get { return m_sDeptCode; } set { m_sDeptCode = value; } }

        private string m_sDeptDesc = string.Empty;
        public string sDeptDesc { get { return m_sDeptDesc; } set { m_sDeptDesc = value; } }

        private string m_sDeptDescF = string.Empty;
        public string sDeptDescF { get { return m_sDeptDescF; } set { m_sDeptDescF = value; } }

        private string m_sName1 = string.Empty;
        public string sName1 { get { return m_sName1; } set { m_sName1 = value; } }

        private string m_sNameF = string.Empty;
        public string sNameF { get { return m_sNameF; } set { m_sNameF = value; } }

        private int m_lExpGrpId;
        public int lExpGrpId { get { return m_lExpGrpId; } set { m_lExpGrpId = value; } }

        /// <summary>
        /// Despite the c prefix this is a string, not a char, so it can hold more than one
        /// character and starts empty.
        /// </summary>
        private string m_cROECode = string.Empty;
        public string cROECode { get { return m_cROECode; } set { m_cROECode = value; } }

        private string m_sEmail = string.Empty;
        public string sEmail { get { return m_sEmail; } set { m_sEmail = value; } }
    }
}

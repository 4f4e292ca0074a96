/*
 * Holds one inventory item row of the customer/product analysis report as a plain set of get/set
 * properties, each backed by its own private field. It has no logic of its own: the values are set
 * from outside, and nothing here checks or relates them. Every string field starts as an empty
 * string, so a string property reads as non-null unless a caller sets it to null. Numbers start at
 * 0 and flags at false until they are assigned.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One inventory item row of the customer/product analysis report.
    /// </summary>
    public class CustProdAnalysisInventRptDataDHO : TransientDHO
    {
        /// <summary>
        /// lId and lInvLocId are plain ints that default to 0 and have no range checks.
        /// </summary>
        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }

        private int m_lInvLocId;
        public int lInvLocId { get { return m_lInvLocId; } set { m_lInvLocId = value; } }

        /// <summary>
        /// Starts empty rather than null, so callers can use the string without a null check.
        /// </summary>
        private string m_sPartCode = string.Empty;
        public string sPartCode { get { return m_sPartCode; } set { m_sPartCode = value; } }

        private string m_sName = string.Empty;
        public string sName { get { return m_sName; } set { m_sName = value; } }

        /// <summary>
        /// sNameF is stored apart from sName; the class never derives one from the other.
        /// </summary>
        private string m_sNameF = string.Empty;
        public string sNameF { get { return m_sNameF; } set { m_sNameF = value; } }

        /// <summary>
        /// These four stock flags are independent booleans that default to false; the class does
        /// not enforce any combination of them.
        /// </summary>
        private bool m_bSellAsStk;
        public bool bSellAsStk { get { return m_bSellAsStk; } set { m_bSellAsStk = value; } }

        private bool m_bBuyAsStk;
        public bool bBuyAsStk { get { return m_bBuyAsStk; } set { m_bBuyAsStk = value; } }

        private bool m_bSellToStk;
        public bool bSellToStk { get { return m_bSellToStk; } set { m_bSellToStk = value; } }

        private bool m_bBuyToStk;
        public bool bBuyToStk { get { return m_bBuyToStk; } set { m_bBuyToStk = value; } }

        /// <summary>
        /// Each unit text has its own F counterpart below, and both start empty; none of them is
        /// filled from another.
        /// </summary>
        private string m_sSellUnit = string.Empty;
        public string sSellUnit { get { return m_sSellUnit; } set { m_sSellUnit = value; } }

        private string m_sBuyUnit = string.Empty;
        public string sBuyUnit { get { return m_sBuyUnit; } set { m_sBuyUnit = value; } }

        private string m_sStockUnit = string.Empty;
        public string sStockUnit { get { return m_sStockUnit; } set { m_sStockUnit = value; } }

        private string m_sSellUnitF = string.Empty;
        public string sSellUnitF { get { return m_sSellUnitF; } set { m_sSellUnitF = value; } }

        private string m_sBuyUnitF = string.Empty;
        public string sBuyUnitF { get { return m_sBuyUnitF; } set { m_sBuyUnitF = value; } }

        private string m_sStockUntF = string.Empty;
        public string sStockUntF { get { return m_sStockUntF; } set { m_sStockUntF = value; } }

        /// <summary>
        /// dSellRel and dBuyRel are doubles that default to 0. Nothing here applies them to
        /// quantities or prevents a 0 value.
        /// </summary>
        private double m_dSellRel;
        public double dSellRel { get { return m_dSellRel; } set { m_dSellRel = value; } }

        private double m_dBuyRel;
        public double dBuyRel { get { return m_dBuyRel; } set { m_dBuyRel = value; } }

        private bool m_bService;
        public bool bService { get { return m_bService; } set { m_bService = value; } }

        /// <summary>
        /// dQtyAtClr and dValAtClr are stored side by side, and neither is computed from the other.
        /// </summary>
        private double m_dQtyAtClr;
        public double dQtyAtClr { get { return m_dQtyAtClr; } set { m_dQtyAtClr = value; } }

        private double m_dValAtClr;
        public double dValAtClr { get { return m_dValAtClr; } set { m_dValAtClr = value; } }

        /// <summary>
        /// The five sUsrDfnd strings are independent and start empty.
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

    }
}

/*
 * Carries one row of FIFO cost data for an item at a location: item codes and names, the stock
 * flags, the sell, buy and stock units and their relations, the originating journal entry, and the
 * quantities, unit cost and value. It is a plain TransientDHO with a get/set over a backing field
 * for each column and no further behaviour. It does not override Equals, so instances compare
 * however TransientDHO defines it.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One FIFO cost layer of an item at a location, as the FIFO cost report reads it.
    /// </summary>
    public class FIFOCostRawDataDHO : TransientDHO
    {
        /// <summary>
        /// Every string field starts as string.Empty, so a reader of a row that never set it gets
        /// an empty string rather than null.
        /// </summary>
        private string m_Location = string.Empty;
        public string Location { get { return m_Location; } set { m_Location = value; } }

        private int m_InventID;
        public int InventID { get { return m_InventID; } set { m_InventID = value; } }

        private string m_sPartCode = string.Empty;
        public string sPartCode { get { return m_sPartCode; } set { m_sPartCode = value; } }

        private string m_sName = string.Empty;
        public string sName { get { return m_sName; } set { m_sName = value; } }

        private string m_sNameF = string.Empty;
        public string sNameF { get { return m_sNameF; } set { m_sNameF = value; } }

        /// <summary>
        /// The four stock flags default to false until the loader sets them.
        /// </summary>
        private bool m_bSellAsStk;
        public bool bSellAsStk { get { return m_bSellAsStk; } set { m_bSellAsStk = value; } }

        private bool m_bBuyAsStk;
        public bool bBuyAsStk { get { return m_bBuyAsStk; } set { m_bBuyAsStk = value; } }

        private bool m_bSellToStk;
        public bool bSellToStk { get { return m_bSellToStk; } set { m_bSellToStk = value; } }

        private bool m_bBuyToStk;
        public bool bBuyToStk { get { return m_bBuyToStk; } set { m_bBuyToStk = value; } }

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
        /// The unit relations default to 0.0. Code that divides by dSellRel or dBuyRel must deal
        /// with a row that left them unset.
        /// </summary>
        private double m_dSellRel;
        public double dSellRel { get { return m_dSellRel; } set { m_dSellRel = value; } }

        private double m_dBuyRel;
        public double dBuyRel { get { return m_dBuyRel; } set { m_dBuyRel = value; } }

        private int m_lInvLocId;
        public int lInvLocId { get { return m_lInvLocId; } set { m_lInvLocId = value; } }

        /// <summary>
        /// Nullable, so a row without an entry date keeps null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtEntDate;
        public DateTime? dtEntDate { get { return m_dtEntDate; } set { m_dtEntDate = value; } }

        private int m_lOrigITId;
        public int lOrigITId { get { return m_lOrigITId; } set { m_lOrigITId = value; } }

        /// <summary>
        /// Stored as a short. Values copied in from wider integer types must fit its range.
        /// </summary>
        private short m_nITJour;
        public short nITJour { get { return m_nITJour; } set { m_nITJour = value; } }

        private int m_lJourNum;
        public int lJourNum { get { return m_lJourNum; } set { m_lJourNum = value; } }

        private string m_szSource = string.Empty;
        public string szSource { get { return m_szSource; } set { m_szSource = value; } }

        /// <summary>
        /// The original and current quantities are held as separate doubles, each set by the
        /// loader.
        /// </summary>
        private double m_dOrigQty;
        public double dOrigQty { get { return m_dOrigQty; } set { m_dOrigQty = value; } }

        private double m_dQty;
        public double dQty { get { return m_dQty; } set { m_dQty = value; } }

        /// <summary>
        /// Unit cost and value are separate fields. Nothing here computes one from the other, so
        /// whoever fills the row keeps them consistent.
        /// </summary>
        private double m_dUnitCost;
        public double dUnitCost { get { return m_dUnitCost; } set { m_dUnitCost = value; } }

        private double m_dValue;
        public double dValue { get { return m_dValue; } set { m_dValue = value; } }

        private bool m_bTrfLoc;
        public bool bTrfLoc { get { return m_bTrfLoc; } set { m_bTrfLoc = value; } }

        /// <summary>
        /// The row's own id, which sits apart from InventID and lInvLocId.
        /// </summary>
        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }
    }
}

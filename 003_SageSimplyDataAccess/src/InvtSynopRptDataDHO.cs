using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Holder Object used by the Inventory Synopsis Report (tInvHist + tInvent)
    /// </summary>
    [Serializable]
    public class InvtSynopRptDataDHO : TransientDHO
    {
        /// <summary>
        /// database key of the iventory item in tInvent table.
        /// </summary>
        private int m_lInventId;
        /// <summary>
        /// Getter/setter for m_lInventId.
        /// </summary>
        public int lInventId { get { return m_lInventId; } set { m_lInventId = value; } }

        /// <summary>
        /// Part Code of the iventory item in tInvent table.
        /// </summary>
        private string m_sPartCode = String.Empty;
        /// <summary>
        /// Getter/setter for m_sPartCode.
        /// </summary>
        public string sPartCode { get { return m_sPartCode; } set { m_sPartCode = value; } }

        /// <summary>
        /// Name of the iventory item in tInvent table.
        /// </summary>
        private string m_sName = String.Empty;
        /// <summary>
        /// Getter/setter for m_sName.
        /// </summary>
        public string sName { get { return m_sName; } set { m_sName = value; } }

        /// <summary>
        /// Foreign name of the iventory item in tInvent table.
        /// </summary>
        private string m_sNameF = String.Empty;
        /// <summary>
        /// Getter/setter for m_sNameF.
        /// </summary>
        public string sNameF { get { return m_sNameF; } set { m_sNameF = value; } }

        private bool m_bSellAsStk = false;
        public bool bSellAsStk { get { return m_bSellAsStk; } set { m_bSellAsStk = value; } }

        private bool m_bBuyAsStk = false;
        public bool bBuyAsStk { get { return m_bBuyAsStk; } set { m_bBuyAsStk = value; } }

        private bool m_bSellToStk = false;
        public bool bSellToStk { get { return m_bSellToStk; } set { m_bSellToStk = value; } }

        private bool m_bBuyToStk = false;
        public bool bBuyToStk { get { return m_bBuyToStk; } set { m_bBuyToStk = value; } }

        private string m_sSellUnit = String.Empty;
        public string sSellUnit { get { return m_sSellUnit; } set { m_sSellUnit = value; } }

        private string m_sBuyUnit = String.Empty;
        public string sBuyUnit { get { return m_sBuyUnit; } set { m_sBuyUnit = value; } }

        private string m_sStockUnit = String.Empty;
        public string sStockUnit { get { return m_sStockUnit; } set { m_sStockUnit = value; } }

        private string m_sSellUnitF = String.Empty;
        public string sSellUnitF { get { return m_sSellUnitF; } set { m_sSellUnitF = value; } }

        private string m_sBuyUnitF = String.Empty;
        public string sBuyUnitF { get { return m_sBuyUnitF; } set { m_sBuyUnitF = value; } }

        private string m_sStockUntF = String.Empty;
        public string sStockUntF { get { return m_sStockUntF; } set { m_sStockUntF = value; } }

        private double m_dSellRel;
        public double dSellRel { get { return m_dSellRel; } set { m_dSellRel = value; } }

        private double m_dBuyRel;
        public double dBuyRel { get { return m_dBuyRel; } set { m_dBuyRel = value; } }

        private bool m_bService;
        public bool bService { get { return m_bService; } set { m_bService = value; } }

        private double m_dSumInStock;
        public double dSumInStock { get { return m_dSumInStock; } set { m_dSumInStock = value; } }

        private double m_dSumCostStk;
        public double dSumCostStk { get { return m_dSumCostStk; } set { m_dSumCostStk = value; } }

        /// <summary>
        /// Inventory reorder point of the iventory item.
        /// </summary>
        private double m_dSumOrderPt;
        /// <summary>
        /// Getter/setter of the m_dSumOrderPt.
        /// </summary>
        public double dSumOrderPt { get { return m_dSumOrderPt; } set { m_dSumOrderPt = value; } }

        /// <summary>
        /// Last Cose of the iventory item.
        /// </summary>
        private double m_dSumLastCost;
        /// <summary>
        /// Getter/setter of the m_dSumLastCost.
        /// </summary>
        public double dSumLastCost { get { return m_dSumLastCost; } set { m_dSumLastCost = value; } }

        /// <summary>
        /// Quantity on order.
        /// </summary>
        private double m_dSumQtyOnOrd;
        /// <summary>
        /// Getter/setter of the m_dSumQtyOnOrd.
        /// </summary>
        public double dSumQtyOnOrd { get { return m_dSumQtyOnOrd; } set { m_dSumQtyOnOrd = value; } }

        /// <summary>
        /// Last Price the inventory item was bought at.
        /// </summary>
        private double m_dSumLastPPrce;
        /// <summary>
        /// Getter/setter of the m_dSumLastPPrce.
        /// </summary>
        public double dSumLastPPrce { get { return m_dSumLastPPrce; } set { m_dSumLastPPrce = value; } }

        /// <summary>
        /// Quantity on sales order.
        /// </summary>
        private double m_dSumQOnSalOrd;
        /// <summary>
        /// Getter/setter for m_dSumQOnSalOrd.
        /// </summary>
        public double dSumQOnSalOrd { get { return m_dSumQOnSalOrd; } set { m_dSumQOnSalOrd = value; } }

        /// <summary>
        /// Historic quantity in stock.
        /// </summary>
        private double m_dSumHInStock;
        /// <summary>
        /// Getter/setter for m_dSumHInStock.
        /// </summary>
        public double dSumHInStock { get { return m_dSumHInStock; } set { m_dSumHInStock = value; } }

        /// <summary>
        /// Historic cost of stock.
        /// </summary>
        private double m_dSumHCostStk;
        /// <summary>
        /// Getter/setter for m_dSumHCostStk.
        /// </summary>
        public double dSumHCostStk { get { return m_dSumHCostStk; } set { m_dSumHCostStk = value; } }

        private long m_nSumCount;
        public long nSumCount { get { return m_nSumCount; } set { m_nSumCount = value; } }

        /// <summary>
        /// Price of the inventory items (used for Books and Tax reports).
        /// </summary>
        private double m_dPrice;
        /// <summary>
        /// Getter/setter for m_dPrice.
        /// </summary>
        public double dPrice { get { return m_dPrice; } set { m_dPrice = value; } }

        /// <summary>
        /// Id of the inventory item location in tInvByLn table.
        /// </summary>
        private int m_lInvLocId;
        /// <summary>
        /// Getter/setter for m_lInvLocId.
        /// </summary>
        public int lInvLocId { get { return m_lInvLocId; } set { m_lInvLocId = value; } }

        /// <summary>
        /// Group code of the iventory item in tInvent table.
        /// </summary>
        private string m_sGroupCode = String.Empty;
        /// <summary>
        /// Getter/setter for m_sGroupCode.
        /// </summary>
        public string sGroupCode { get { return m_sGroupCode; } set { m_sGroupCode = value; } }

        /// <summary>
        /// Overriden method which tells if two objects are equal.  This method is mostly used for
        /// testing puposes.
        /// </summary>
        /// <param name="o">the object to compare with.</param>
        /// <returns>true or false.</returns>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (System.Object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            InvtSynopRptDataDHO invtSynopData = (InvtSynopRptDataDHO)o;
            if (m_lInventId != invtSynopData.m_lInventId || m_sPartCode != invtSynopData.m_sPartCode ||
                m_sName != invtSynopData.m_sName || m_sNameF != invtSynopData.m_sNameF ||
                m_bSellAsStk != invtSynopData.m_bSellAsStk || m_bBuyAsStk != invtSynopData.m_bBuyAsStk ||
                m_bSellToStk != invtSynopData.m_bSellToStk || m_bBuyToStk != invtSynopData.m_bBuyToStk ||
                m_sSellUnit != invtSynopData.m_sSellUnit || m_sBuyUnit != invtSynopData.m_sBuyUnit ||
                m_sStockUnit != invtSynopData.m_sStockUnit || m_sSellUnitF != invtSynopData.m_sSellUnitF ||
                m_sBuyUnitF != invtSynopData.m_sBuyUnitF || m_sStockUntF != invtSynopData.m_sStockUntF ||
                m_dSellRel != invtSynopData.m_dSellRel || m_dBuyRel != invtSynopData.m_dBuyRel ||
                m_bService != invtSynopData.m_bService || m_dSumInStock != invtSynopData.m_dSumInStock ||
                m_dSumCostStk != invtSynopData.m_dSumCostStk || m_dSumOrderPt != invtSynopData.m_dSumOrderPt ||
                m_dSumLastCost != invtSynopData.m_dSumLastCost || m_dSumQtyOnOrd != invtSynopData.m_dSumQtyOnOrd || 
                m_dSumLastPPrce != invtSynopData.m_dSumLastPPrce || m_dSumQOnSalOrd != invtSynopData.m_dSumQOnSalOrd || 
                m_dSumHInStock != invtSynopData.m_dSumHInStock || m_dSumHCostStk != invtSynopData.m_dSumHCostStk ||
                m_nSumCount != invtSynopData.m_nSumCount || m_dPrice != invtSynopData.m_dPrice ||
                m_lInvLocId != invtSynopData.m_lInvLocId || m_sGroupCode != invtSynopData.m_sGroupCode)

                return false;

            return true;
        }

        /// <summary>
        /// Override method that provides a hashcode for this object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
} 

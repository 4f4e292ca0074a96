/*
 * Holds one inventory item row for the customer product analysis report. Each property reads and
 * writes straight through to a CustProdAnalysisInventRptDataDHO, and the entity stores no state of
 * its own. For that reason it needs no Equals or Clone overrides: the base handling of the DHO
 * covers all of its data. Rows come from the empty constructor, which creates a fresh DHO, or from
 * the partner list, which wraps each loaded DHO.
 */
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Report-only entity. The DHO given at construction is the only backing store for every value
    /// exposed here.
    /// </summary>
    public class CustProdAnalysisInventRptData : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// Constructor to create a new empty object
        /// </summary>
        public CustProdAnalysisInventRptData() : base()
        {
            // A fresh DHO gives the mapped properties a store. Without it, MyTransientDHO would
            // return null and every property access would throw.
            CustProdAnalysisInventRptDataDHO dho = new CustProdAnalysisInventRptDataDHO();
            // Must be assigned before any property is read or written.
            TransientDHO = dho;
        }


        /// <summary>
        /// Constructor called from DataList constructors only
        /// </summary>
        /// <param name="dho">DHO</param>
        public CustProdAnalysisInventRptData(CustProdAnalysisInventRptDataDHO dho) : base(dho) { }

        #endregion



        #region Public Properties

        /// <summary>
        /// Every property in this class is a direct pass-through to a DHO field. Nothing is
        /// converted, checked or cached on the way.
        /// </summary>
        public int Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }

        /// <summary>
        /// InvLocId comes from the DHO's lInvLocId as loaded, and the list's Load takes location
        /// ids alongside inventory ids.
        /// </summary>
        public int InvLocId
        {
            get { return MyTransientDHO.lInvLocId; }
            set { MyTransientDHO.lInvLocId = value; }
        }

        public string PartCode
        {
            get { return MyTransientDHO.sPartCode; }
            set { MyTransientDHO.sPartCode = value; }
        }

        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// NameF maps to sNameF and is separate from Name's sName. Each is set independently.
        /// </summary>
        public string NameF
        {
            get { return MyTransientDHO.sNameF; }
            set { MyTransientDHO.sNameF = value; }
        }

        public bool SellAsStk
        {
            get { return MyTransientDHO.bSellAsStk; }
            set { MyTransientDHO.bSellAsStk = value; }
        }

        public bool BuyAsStk
        {
            get { return MyTransientDHO.bBuyAsStk; }
            set { MyTransientDHO.bBuyAsStk = value; }
        }

        public bool SellToStk
        {
            get { return MyTransientDHO.bSellToStk; }
            set { MyTransientDHO.bSellToStk = value; }
        }

        public bool BuyToStk
        {
            get { return MyTransientDHO.bBuyToStk; }
            set { MyTransientDHO.bBuyToStk = value; }
        }

        public string SellUnit
        {
            get { return MyTransientDHO.sSellUnit; }
            set { MyTransientDHO.sSellUnit = value; }
        }

        public string BuyUnit
        {
            get { return MyTransientDHO.sBuyUnit; }
            set { MyTransientDHO.sBuyUnit = value; }
        }

        public string StockUnit
        {
            get { return MyTransientDHO.sStockUnit; }
            set { MyTransientDHO.sStockUnit = value; }
        }

        public string SellUnitF
        {
            get { return MyTransientDHO.sSellUnitF; }
            set { MyTransientDHO.sSellUnitF = value; }
        }

        public string BuyUnitF
        {
            get { return MyTransientDHO.sBuyUnitF; }
            set { MyTransientDHO.sBuyUnitF = value; }
        }

        /// <summary>
        /// The property name keeps the field's spelling, StockUntF, so code that binds by name must
        /// use that exact spelling.
        /// </summary>
        public string StockUntF
        {
            get { return MyTransientDHO.sStockUntF; }
            set { MyTransientDHO.sStockUntF = value; }
        }

        /// <summary>
        /// SellRel and BuyRel are doubles from dSellRel and dBuyRel. They are returned as stored,
        /// with no rounding.
        /// </summary>
        public double SellRel
        {
            get { return MyTransientDHO.dSellRel; }
            set { MyTransientDHO.dSellRel = value; }
        }

        public double BuyRel
        {
            get { return MyTransientDHO.dBuyRel; }
            set { MyTransientDHO.dBuyRel = value; }
        }

        public bool Service
        {
            get { return MyTransientDHO.bService; }
            set { MyTransientDHO.bService = value; }
        }

        public double QtyAtClr
        {
            get { return MyTransientDHO.dQtyAtClr; }
            set { MyTransientDHO.dQtyAtClr = value; }
        }

        public double ValAtClr
        {
            get { return MyTransientDHO.dValAtClr; }
            set { MyTransientDHO.dValAtClr = value; }
        }

        public string UsrDfnd1
        {
            get { return MyTransientDHO.sUsrDfnd1; }
            set { MyTransientDHO.sUsrDfnd1 = value; }
        }

        public string UsrDfnd2
        {
            get { return MyTransientDHO.sUsrDfnd2; }
            set { MyTransientDHO.sUsrDfnd2 = value; }
        }

        public string UsrDfnd3
        {
            get { return MyTransientDHO.sUsrDfnd3; }
            set { MyTransientDHO.sUsrDfnd3 = value; }
        }

        public string UsrDfnd4
        {
            get { return MyTransientDHO.sUsrDfnd4; }
            set { MyTransientDHO.sUsrDfnd4 = value; }
        }

        public string UsrDfnd5
        {
            get { return MyTransientDHO.sUsrDfnd5; }
            set { MyTransientDHO.sUsrDfnd5 = value; }
        }


        /// <summary>
        /// Utility method give direct access to the TransientDHO property<br/>as its concrete DHO type.
        /// </summary>
        /// <example>This method saves you from having to recast the TransientDHO property like this: <code>((MyDHO)this.TransientDHO).MyPropertyOrMethod</code>
        /// With this method you can simply write: <code>this.MyTransientDHO.MyPropertyOrMethod</code></example>
        public CustProdAnalysisInventRptDataDHO MyTransientDHO
        {
            // The as cast returns null for a DHO of any other type. Every mapped property then
            // fails with NullReferenceException.
            get { return this.TransientDHO as CustProdAnalysisInventRptDataDHO; }
        }

        #endregion	// Public Props

    }	// End of class CustProdAnalysisInventRptData
}	// End of namespace

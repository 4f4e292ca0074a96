/*
 * Represents one inventory statistics report row, backed by an InvtStatRptDataDHO, with optional
 * per-location child rows. Column properties read and write the DHO fields through MyTransientDHO.
 * ItemNo, ItemDescription and the InCurrentLang properties derive their values from those columns,
 * choosing the plain or F column by calling SimplyLanguage.Instance.UseEnglish() on every access.
 * GetPropertyValue serves report lookups by name through a switch and falls back to a reflection
 * helper for names it does not list. Child rows are held in a private list exposed as an IList
 * through SubDetailItems.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;
using Sage.Simply.Domain.Entities.TransientObjects.Reports.InventoryReports;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.Domain.Entities
{    
    /// <summary>
    /// IPropValLookup implementations require another Reflection call to acquire the property value.  
    /// If BSIs are slowly loading, replace the generic Reflection call with direct property calls.
    /// </summary>
    [Serializable]
    public class InvtStatRptData : TransientEntity, IInventUnitData,
        IDataWithSubDetail, IInvtWithLocData, IPropValLookup
    {
        #region Constructors
        /// <summary>
        /// Dataobject with no parameters instantiates a new inventory statistics data object and assigns it to this BSI
        /// </summary>
        public InvtStatRptData()
        {
            // The parameterless constructor gives the entity a fresh DHO, so column properties can
            // be set before any data-layer load. The other constructor takes an existing DHO, as
            // the list loader does.
            TransientDHO = new InvtStatRptDataDHO();
        }

        /// <summary>
        /// Dataobject with parameters assigns it to this BSI
        /// </summary>
        public InvtStatRptData(InvtStatRptDataDHO dho)
            : base(dho)
        {
        }
        #endregion

        /// <summary>
        /// Read-only and simply mirrors PartCode, so changing PartCode changes ItemNo too.
        /// </summary>
        public string ItemNo
        {
            get { return PartCode; }
        }

        /// <summary>
        /// Chosen on each read: when UseEnglish() is true this returns Name, otherwise NameF. There
        /// is no fallback to Name when NameF is null or empty, so a non-English session shows
        /// whatever NameF holds.
        /// </summary>
        public string ItemDescription
        {
            get
            {
                return SimplyLanguage.Instance.UseEnglish()
                    ? this.Name
                    : this.NameF;
            } 
        }
        #region Table Columns
      
        /// <summary>
        /// Each column property below passes straight through to one DHO field, so the entity holds
        /// no copy. A null MyTransientDHO makes every getter and setter throw
        /// NullReferenceException.
        /// </summary>
        public int InventId {
                get { return MyTransientDHO.lInventId; }
                set { MyTransientDHO.lInventId = value; }
            }   

        public string PartCode {
                get { return MyTransientDHO.sPartCode; }
                set { MyTransientDHO.sPartCode = value; }
            }   

        public string Name {
                get { return MyTransientDHO.sName; }
                set { MyTransientDHO.sName = value; }
            }   

        public string NameF {
                get { return MyTransientDHO.sNameF; }
                set { MyTransientDHO.sNameF = value; }
            }   

        /// <summary>
        /// The four stock flags are plain bools read from the DHO. Nothing here ties SellAsStk to
        /// SellToStk or BuyAsStk to BuyToStk, so each one is set independently.
        /// </summary>
        public bool SellAsStk {
                get { return MyTransientDHO.bSellAsStk; }
                set { MyTransientDHO.bSellAsStk = value; }
            }   

        public bool BuyAsStk {
                get { return MyTransientDHO.bBuyAsStk; }
                set { MyTransientDHO.bBuyAsStk = value; }
            }   

        public bool SellToStk {
                get { return MyTransientDHO.bSellToStk; }
                set { MyTransientDHO.bSellToStk = value; }
            }   

        public bool BuyToStk {
                get { return MyTransientDHO.bBuyToStk; }
                set { MyTransientDHO.bBuyToStk = value; }
            }   

        public string SellUnit {
                get { return MyTransientDHO.sSellUnit; }
                set { MyTransientDHO.sSellUnit = value; }
            }   

        public string BuyUnit {
                get { return MyTransientDHO.sBuyUnit; }
                set { MyTransientDHO.sBuyUnit = value; }
            }   

        public string StockUnit {
                get { return MyTransientDHO.sStockUnit; }
                set { MyTransientDHO.sStockUnit = value; }
            }   

        public string SellUnitF {
                get { return MyTransientDHO.sSellUnitF; }
                set { MyTransientDHO.sSellUnitF = value; }
            }   

        public string BuyUnitF {
                get { return MyTransientDHO.sBuyUnitF; }
                set { MyTransientDHO.sBuyUnitF = value; }
            }   

        public string StockUntF {
                get { return MyTransientDHO.sStockUntF; }
                set { MyTransientDHO.sStockUntF = value; }
            }   

        public double SellRel {
                get { return MyTransientDHO.dSellRel; }
                set { MyTransientDHO.dSellRel = value; }
            }   

        public double BuyRel {
                get { return MyTransientDHO.dBuyRel; }
                set { MyTransientDHO.dBuyRel = value; }
            }   

        public bool Service {
                get { return MyTransientDHO.bService; }
                set { MyTransientDHO.bService = value; }
            }   

        /// <summary>
        /// Nullable, so a row without a date yields null. GetPropertyValue boxes that empty value
        /// as a null object.
        /// </summary>
        public DateTime? MaxLastSold {
                get { return MyTransientDHO.dtMaxLastSold; }
                set { MyTransientDHO.dtMaxLastSold = value; }
            }   

        /// <summary>
        /// The Sum columns are returned exactly as stored in the DHO. Nothing in this class
        /// recomputes them, so setting one changes only this row's DHO value.
        /// </summary>
        public double SumValAtFStr {
                get { return MyTransientDHO.dSumValAtFStr; }
                set { MyTransientDHO.dSumValAtFStr = value; }
            }   

        public double SumValAtClr {
                get { return MyTransientDHO.dSumValAtClr; }
                set { MyTransientDHO.dSumValAtClr = value; }
            }   

        public double SumQtyAtFStr {
                get { return MyTransientDHO.dSumQtyAtFStr; }
                set { MyTransientDHO.dSumQtyAtFStr = value; }
            }   

        public double SumQtyAtClr {
                get { return MyTransientDHO.dSumQtyAtClr; }
                set { MyTransientDHO.dSumQtyAtClr = value; }
            }   

        public double SumYTDAmtSld {
                get { return MyTransientDHO.dSumYTDAmtSld; }
                set { MyTransientDHO.dSumYTDAmtSld = value; }
            }   

        public double SumPrAmtSld {
                get { return MyTransientDHO.dSumPrAmtSld; }
                set { MyTransientDHO.dSumPrAmtSld = value; }
            }   

        public double SumYTDUntSld {
                get { return MyTransientDHO.dSumYTDUntSld; }
                set { MyTransientDHO.dSumYTDUntSld = value; }
            }   

        public double SumPrUntSld {
                get { return MyTransientDHO.dSumPrUntSld; }
                set { MyTransientDHO.dSumPrUntSld = value; }
            }   

        public double SumYTDCOGS {
                get { return MyTransientDHO.dSumYTDCOGS; }
                set { MyTransientDHO.dSumYTDCOGS = value; }
            }   

        public double SumPriorCOGS {
                get { return MyTransientDHO.dSumPriorCOGS; }
                set { MyTransientDHO.dSumPriorCOGS = value; }
            }   

        /// <summary>
        /// The two transaction counts are long, unlike the int id columns. GetPropertyValue boxes
        /// them as long, so callers that unbox them must unbox to long.
        /// </summary>
        public long SumYTDNumTx {
                get { return MyTransientDHO.lSumYTDNumTx; }
                set { MyTransientDHO.lSumYTDNumTx = value; }
            }   

        public long SumPrNumTx {
                get { return MyTransientDHO.lSumPrNumTx; }
                set { MyTransientDHO.lSumPrNumTx = value; }
            }   

        public int InvLocId {
                get { return MyTransientDHO.lInvLocId; }
                set { MyTransientDHO.lInvLocId = value; }
            }

        /// <summary>
        /// GroupCode is the entity-facing name for the DHO field sGrpCode, and GetPropertyValue
        /// looks it up under the name GroupCode.
        /// </summary>
        public string GroupCode
        {
            get { return MyTransientDHO.sGrpCode; }
            set { MyTransientDHO.sGrpCode = value; }
        }
        #endregion //Table Columns

        /// <summary>
        /// Child rows of this report line. The field stays null until SubDetailItems is assigned,
        /// since nothing in this class creates the list.
        /// </summary>
        private List<InvtStatRptData> m_subLocLines;

        /// <summary>
        /// The setter keeps the value only when it is a List&lt;InvtStatRptData&gt;. Any other
        /// IList, such as an ArrayList or a List of another element type, stores null, and the
        /// getter then returns null.
        /// </summary>
        public IList SubDetailItems
        {
            get { return m_subLocLines; }
            set { m_subLocLines = value as List<InvtStatRptData>; }
        }

        /// <summary>
        /// Typed view of the inherited TransientDHO. Because it uses as, it yields null instead of
        /// throwing when the DHO is missing or of another type.
        /// </summary>
        public InvtStatRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as InvtStatRptDataDHO; }
        }

        #region IPropValLookupImplementation

        /// <summary>
        /// GetValueForProperty looks up the value of the property by name.
        /// This allows Report Tool XML based rows to specify a property of their
        /// backing entity and have it directly looked up rather than having to set the
        /// value manually after the entity list loads.
        /// All assignable properties must still be defined fully and cast correctly.
        /// </summary>
        /// <param name="property">property name of the property to lookup in the entity</param>
        /// <returns>the boxed value of the looked up property</returns>
        public object GetPropertyValue(string property)
        {
            // Matching is exact and case-sensitive: "ItemNo" hits its case, while "itemno" falls
            // through to the reflection helper. Value-type columns come back boxed; for example, a
            // SellRel of 2.5 is returned as a boxed double.
            switch (property)
            {
                case "ItemNo" : return this.ItemNo;
                case "ItemDescription" : return this.ItemDescription;
                case "InventId" : return this.InventId;
                case "PartCode" : return this.PartCode;
                case "Name" : return this.Name;
                case "NameF" : return this.NameF;
                case "SellAsStk" : return this.SellAsStk;
                case "BuyAsStk" : return this.BuyAsStk;
                case "SellToStk" : return this.SellToStk;
                case "BuyToStk" : return this.BuyToStk;
                case "SellUnit" : return this.SellUnit;
                case "BuyUnit" : return this.BuyUnit;
                case "StockUnit" : return this.StockUnit;
                case "SellUnitF" : return this.SellUnitF;
                case "BuyUnitF" : return this.BuyUnitF;
                case "StockUntF" : return this.StockUntF;
                case "SellRel" : return this.SellRel;
                case "BuyRel" : return this.BuyRel;
                case "Service" : return this.Service;
                case "MaxLastSold" : return this.MaxLastSold;
                case "SumValAtFStr" : return this.SumValAtFStr;
                case "SumValAtClr" : return this.SumValAtClr;
                case "SumQtyAtFStr" : return this.SumQtyAtFStr;
                case "SumQtyAtClr" : return this.SumQtyAtClr;
                case "SumYTDAmtSld" : return this.SumYTDAmtSld;
                case "SumPrAmtSld" : return this.SumPrAmtSld;
                case "SumYTDUntSld" : return this.SumYTDUntSld;
                case "SumPrUntSld" : return this.SumPrUntSld;
                case "SumYTDCOGS" : return this.SumYTDCOGS;
                case "SumPriorCOGS" : return this.SumPriorCOGS;
                case "SumYTDNumTx" : return this.SumYTDNumTx;
                case "SumPrNumTx" : return this.SumPrNumTx;
                case "InvLocId" : return this.InvLocId;
                case "GroupCode" : return this.GroupCode;
                // Returns the child list itself, not a copy, so a caller that modifies it changes
                // this row's children.
                case "SubDetailItems": return this.SubDetailItems;
                // Names not listed here, including SellUnitInCurrentLang, BuyUnitInCurrentLang and
                // StockUnitInCurrentLang, are resolved by
                // PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert, and that helper
                // decides what happens for an unknown name.
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion

        /// <summary>
        /// The current-language unit properties read and write only one column of each plain/F
        /// pair. For example, when UseEnglish() is false, setting SellUnitInCurrentLang to "caisse"
        /// writes SellUnitF and leaves SellUnit unchanged, so a later read in an English session
        /// returns the old SellUnit.
        /// </summary>
        public string SellUnitInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.SellUnit;
                return this.SellUnitF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    this.SellUnit = value;
                else
                    this.SellUnitF = value;
            }
        }

        public string BuyUnitInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.BuyUnit;
                return this.BuyUnitF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    this.BuyUnit = value;

                else
                    this.BuyUnitF = value;
            }
        }

        /// <summary>
        /// Pairs StockUnit with StockUntF, not with a column named StockUnitF, matching the column
        /// property declared above.
        /// </summary>
        public string StockUnitInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.StockUnit;
                return this.StockUntF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    this.StockUnit = value;
                else
                    this.StockUntF = value;
            }
        }
    }
}

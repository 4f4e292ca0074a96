using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;


namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// IPropValLookup implementations require another Reflection call to acquire the property value.  
    /// If BSIs are slowly loading, replace the generic Reflection call with direct property calls.
    /// </summary>
    [Serializable]
    public class FIFOCostRawData : TransientEntity, IInventUnitData, 
        IPropValLookup
    {
        #region Constructors
        /// <summary>
        /// Dataobject with no parameters instantiates a new FIFO cost data object and assigns it to this BSI
        /// </summary>
        public FIFOCostRawData()
        {
            // The default constructor creates its own empty data holder so every column property
            // can be read or written without a null check; the DHO overload wraps one loaded by
            // the list instead.
            TransientDHO = new FIFOCostRawDataDHO();
        }

        /// <summary>
        /// Dataobject with parameters assigns it to this BSI
        /// </summary>
        public FIFOCostRawData(FIFOCostRawDataDHO dho)
            : base(dho)
        {
        }

        #endregion
        /// <summary>
        /// Computed on each read from EntDate, so it follows any later change to the entry date
        /// rather than being stored.
        /// </summary>
        public int FiscalYear
        {
            get
            {
                return Company.Instance.GetFiscalYearForSorting(this.EntDate);
            }
           
        }
        /// <summary>
        /// Built from PartCode and the name in the current language, so the header text changes if
        /// the user's language changes between reads.
        /// </summary>
        public string ItemHeaderString
        {
            get
            {   
                return CompOther.Instance.ConstructItemHeader(
                    PartCode, NameInCurrentLang);
            }
        }
        /// <summary>
        /// A new comparer is created on every read; two reads never return the same instance, so
        /// compare by value rather than by reference.
        /// </summary>
        public InventComparer InventHeader
        {
            get
            {
                InventComparer headerRow = new InventComparer(
                    PartCode, NameInCurrentLang);
                return headerRow;
            }
        }
        /// <summary>
        /// Journal numbers of zero or less print as an empty string rather than "J0"; for example
        /// 42 gives "J42".
        /// </summary>
        public string JourNumStr
        {
            get
            {
                return (JourNum > 0)
                    ? string.Format("J{0:d}", JourNum)
                    : "";
            }
        }

        #region Fields
        /// <summary>
        /// Unit and EntryType live on this object only, not on the data holder, so they are not
        /// filled by the load and must be set by the caller.
        /// </summary>
        private string m_unit;
        public string Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }
        private string m_type;
        public string EntryType
        {
            get { return m_type; }
            set { m_type = value; }
        }
       


        #endregion

        #region Table Columns

        /// <summary>
        /// Location ID
        /// </summary>
        public string Location
        {
            get { return MyTransientDHO.Location; }
            set { MyTransientDHO.Location = value; }
        }

        /// <summary>
        /// Stock item ID
        /// </summary>
        public int InventID
        {
            get { return MyTransientDHO.InventID; }
            set { MyTransientDHO.InventID = value; }
        }

        /// <summary>
        /// Item code
        /// </summary>
        public string PartCode
        {
            get { return MyTransientDHO.sPartCode; }
            set { MyTransientDHO.sPartCode = value; }
        }

        /// <summary>
        /// Name of item in (English)
        /// </summary>
        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// Name of item in (French)
        /// </summary>
        public string NameF
        {
            get { return MyTransientDHO.sNameF; }
            set { MyTransientDHO.sNameF = value; }
        }

        /// <summary>
        /// Is this item sellable
        /// </summary>
        public bool SellAsStk
        {
            get { return MyTransientDHO.bSellAsStk; }
            set { MyTransientDHO.bSellAsStk = value; }
        }

        /// <summary>
        /// Is this item buyable
        /// </summary>
        public bool BuyAsStk
        {
            get { return MyTransientDHO.bBuyAsStk; }
            set { MyTransientDHO.bBuyAsStk = value; }
        }

        /// <summary>
        /// Are sales transactions to convert to stock
        /// </summary>
        public bool SellToStk
        {
            get { return MyTransientDHO.bSellToStk; }
            set { MyTransientDHO.bSellToStk = value; }
        }

        /// <summary>
        /// Are purchase transactions to convert to stock
        /// </summary>
        public bool BuyToStk
        {
            get { return MyTransientDHO.bBuyToStk; }
            set { MyTransientDHO.bBuyToStk = value; }
        }

        /// <summary>
        /// Default unit for customer sales (in English)
        /// </summary>
        public string SellUnit
        {
            get { return MyTransientDHO.sSellUnit; }
            set { MyTransientDHO.sSellUnit = value; }
        }

        /// <summary>
        /// Default unit for vendor purchases (in English)
        /// </summary>
        public string BuyUnit
        {
            get { return MyTransientDHO.sBuyUnit; }
            set { MyTransientDHO.sBuyUnit = value; }
        }

        /// <summary>
        /// Unit of stock used for posting to inventory (in English)
        /// </summary>
        public string StockUnit
        {
            get { return MyTransientDHO.sStockUnit; }
            set { MyTransientDHO.sStockUnit = value; }
        }

        /// <summary>
        /// Default unit for customer sales (in French)
        /// </summary>
        public string SellUnitF
        {
            get { return MyTransientDHO.sSellUnitF; }
            set { MyTransientDHO.sSellUnitF = value; }
        }

        /// <summary>
        /// Default unit for vendor purchases (in French)
        /// </summary>
        public string BuyUnitF
        {
            get { return MyTransientDHO.sBuyUnitF; }
            set { MyTransientDHO.sBuyUnitF = value; }
        }

        /// <summary>
        /// Unit of stock used for posting to inventory (in French)
        /// </summary>
        public string StockUntF
        {
            // The name keeps the spelling "Untf" of the underlying column; the property lookup and
            // the StockUnitInCurrentLang accessor both depend on it.
            get { return MyTransientDHO.sStockUntF; }
            set { MyTransientDHO.sStockUntF = value; }
        }

        /// <summary>
        /// Relationship of selling unit to Inventory (stock) unit
        /// </summary>
        public double SellRel
        {
            get { return MyTransientDHO.dSellRel; }
            set { MyTransientDHO.dSellRel = value; }
        }

        /// <summary>
        /// Relationship of buying unit to Inventory (stock) unit
        /// </summary>
        public double BuyRel
        {
            get { return MyTransientDHO.dBuyRel; }
            set { MyTransientDHO.dBuyRel = value; }
        }

        /// <summary>
        /// Foreign key to Location.Id
        /// </summary>
        public int InvLocId
        {
            get { return MyTransientDHO.lInvLocId; }
            set { MyTransientDHO.lInvLocId = value; }
        }

        /// <summary>
        /// Entry date
        /// </summary>
        public DateTime? EntDate
        {
            get { return MyTransientDHO.dtEntDate; }
            set { MyTransientDHO.dtEntDate = value; }
        }

        /// <summary>
        /// Foreign key to the Inventory internal transaction header
        /// </summary>
        public int OrigITId
        {
            get { return MyTransientDHO.lOrigITId; }
            set { MyTransientDHO.lOrigITId = value; }
        }

        /// <summary>
        /// Journal on which this Inventory internal transaction uses
        /// </summary>
        public short ITJour
        {
            get { return MyTransientDHO.nITJour; }
            set { MyTransientDHO.nITJour = value; }
        }

        /// <summary>
        /// Journal number authored manually or automatically
        /// </summary>
        public int JourNum
        {
            get { return MyTransientDHO.lJourNum; }
            set { MyTransientDHO.lJourNum = value; }
        }

        /// <summary>
        /// Source module type which initiates the internal inventory transaction
        /// </summary>
        public string Source
        {
            get { return MyTransientDHO.szSource; }
            set { MyTransientDHO.szSource = value; }
        }

        /// <summary>
        /// Inventory quantity before cost write-offs
        /// </summary>
        public double OrigQty
        {
            get { return MyTransientDHO.dOrigQty; }
            set { MyTransientDHO.dOrigQty = value; }
        }

        /// <summary>
        /// Inventory quantity after cost write-offs
        /// </summary>
        public double Qty
        {
            get { return MyTransientDHO.dQty; }
            set { MyTransientDHO.dQty = value; }
        }
       

        /// <summary>
        /// Unit cost of inventory
        /// </summary>
        public double UnitCost
        {
            get { return MyTransientDHO.dUnitCost; }
            set { MyTransientDHO.dUnitCost = value; }
        }

        /// <summary>
        /// Actual value of inventory after cost write-offs
        /// </summary>
        public double Value
        {
            get { return MyTransientDHO.dValue; }
            set { MyTransientDHO.dValue = value; }
        }
      
        /// <summary>
        /// Indicates that the current item was transferred between locations during the fiscal year
        /// </summary>
        public bool TrfLoc
        {
            get { return MyTransientDHO.bTrfLoc; }
            set { MyTransientDHO.bTrfLoc = value; }
        }
        /// <summary>
        /// Record ID
        /// </summary>
        public int Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }
        #endregion //Table Columns

        /// <summary>
        /// Returns null if TransientDHO was replaced with a holder of another type, and every
        /// column property would then throw.
        /// </summary>
        public FIFOCostRawDataDHO MyTransientDHO
        {
            get { return TransientDHO as FIFOCostRawDataDHO; }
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
            // Names matched here avoid the reflection fallback; a property added to the class but
            // not to this switch still works, only more slowly. Matching is case-sensitive.
            switch (property)
            {
                case "EntDate": return EntDate;
                case "EntryType": return EntryType;
                case "JourNumStr": return JourNumStr;
                case "Source": return Source;
                case "InvLocId": return InvLocId;
                case "Location": return Location;
                case "OrigQty": return OrigQty;
                case "Qty": return Qty;
                case "Unit": return Unit;
                case "UnitCost": return UnitCost;
                case "Value": return Value;
                case "FiscalYear":return FiscalYear;
                case "JourNum":return JourNum;
                case "ItemHeaderString": return ItemHeaderString;
                case "PartCode": return PartCode;
                case "NameInCurrentLang": return NameInCurrentLang;
                case "InventHeader": return InventHeader;
                case "Id": return Id;
                default:
                    // Any name not listed above goes through reflection, which also asserts when
                    // the property does not exist.
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
        #endregion

        /// <summary>
        /// English users read and write the English column; every other language uses the French
        /// one, so a set never touches both.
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

        /// <summary>
        /// Read-only, unlike the unit accessors; to change the name, set Name or NameF directly.
        /// </summary>
        public string NameInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.Name;
                return this.NameF;
            }
        }      
    }
}

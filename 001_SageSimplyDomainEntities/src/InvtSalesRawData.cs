/*
 * Wraps one row of raw inventory sales data as a transient business entity whose properties all
 * read and write fields of a single InvtSalesRawDataDHO holder. The holder is either created empty
 * by the default constructor or handed in by the list loader, and MyTransientDHO recovers it as
 * the concrete type for every accessor. Several properties are pairs of names over one field, so
 * the row can satisfy both IInvtWithLocData and IInventUnitData. The *InCurrentLang properties
 * pick between the English and the F-suffixed text fields each time they are read or written,
 * based on the current SimplyLanguage setting. Derived rows keep their extra fields on a derived
 * holder behind the same TransientDHO.
 */
using System;

using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.TransientObjects.Reports.InventoryReports;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Every field lives on TransientDHO, so a derived class that supplies another holder type
    /// keeps working as long as that holder still satisfies the cast in MyTransientDHO.
    /// </summary>
    public class InvtSalesRawData : Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransientEntity, IInvtWithLocData, IInventUnitData
    {
        /// <summary>
        /// Creates a fresh, empty holder so that a row built in code has somewhere to store its
        /// values; without it, MyTransientDHO would be null and every property access would throw.
        /// </summary>
        public InvtSalesRawData()
        {
            InvtSalesRawDataDHO dho = new InvtSalesRawDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// Used by InvtSalesRawDataList.TransformDHO to wrap a holder the data layer has already
        /// filled, and by derived classes to pass their own holder up.
        /// </summary>
        public InvtSalesRawData(InvtSalesRawDataDHO dho)
            : base(dho)
        { }

        public int InventID
        {
            get { return MyTransientDHO.InventID; }
            set { MyTransientDHO.InventID = value; }
        }

        /// <summary>
        /// Second name for InventID that goes through that property, so both names always show the
        /// same value.
        /// </summary>
        public int InventId
        {
            get { return InventID; }
            set { InventID = value; }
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

        public string StockUntF
        {
            get { return MyTransientDHO.sStockUntF; }
            set { MyTransientDHO.sStockUntF = value; }
        }

        /// <summary>
        /// Plain double copied from the holder; no conversion between units happens here.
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

        public int ITRecID
        {
            get { return MyTransientDHO.ITRecID; }
            set { MyTransientDHO.ITRecID = value; }
        }

        public int VenCusId
        {
            get { return MyTransientDHO.lVenCusId; }
            set { MyTransientDHO.lVenCusId = value; }
        }

        public int JourId
        {
            get { return MyTransientDHO.lJourId; }
            set { MyTransientDHO.lJourId = value; }
        }

        public short JournalType
        {
            get { return MyTransientDHO.JournalType; }
            set { MyTransientDHO.JournalType = value; }
        }

        /// <summary>
        /// Nullable, so a row without a journal date reads as null rather than a default date.
        /// </summary>
        public DateTime? JournalDate
        {
            get { return MyTransientDHO.JournalDate; }
            set { MyTransientDHO.JournalDate = value; }
        }

        public string Source1
        {
            get { return MyTransientDHO.sSource1; }
            set { MyTransientDHO.sSource1 = value; }
        }

        public int CurIdUsed
        {
            get { return MyTransientDHO.lCurIdUsed; }
            set { MyTransientDHO.lCurIdUsed = value; }
        }

        public double ExchRate
        {
            get { return MyTransientDHO.dExchRate; }
            set { MyTransientDHO.dExchRate = value; }
        }

        public double Rev
        {
            get { return MyTransientDHO.dRev; }
            set { MyTransientDHO.dRev = value; }
        }

        public double Qty
        {
            get { return MyTransientDHO.dQty; }
            set { MyTransientDHO.dQty = value; }
        }

        public double Amt
        {
            get { return MyTransientDHO.dAmt; }
            set { MyTransientDHO.dAmt = value; }
        }

        public double Cost
        {
            get { return MyTransientDHO.dCost; }
            set { MyTransientDHO.dCost = value; }
        }

        public string VCName
        {
            get { return MyTransientDHO.VCName; }
            set { MyTransientDHO.VCName = value; }
        }

        public int LocationID
        {
            get { return MyTransientDHO.LocationID; }
            set { MyTransientDHO.LocationID = value; }
        }

        /// <summary>
        /// Reads and writes the same LocationID field as the property above, so changing one
        /// changes the other.
        /// </summary>
        public int InvLocId
        {
            get { return MyTransientDHO.LocationID; }
            set { MyTransientDHO.LocationID = value; }
        }

        public int LineNum
        {
            get { return MyTransientDHO.LineNum; }
            set { MyTransientDHO.LineNum = value; }
        }

        /// <summary>
        /// Uses an 'as' cast, so it returns null rather than throwing when TransientDHO is not an
        /// InvtSalesRawDataDHO; every accessor above then fails with a NullReferenceException.
        /// </summary>
        public InvtSalesRawDataDHO MyTransientDHO
        {
            get { return TransientDHO as InvtSalesRawDataDHO; }
        }

        /// <summary>
        /// Reads and writes go to SellUnit when UseEnglish() is true and to SellUnitF otherwise;
        /// the check runs on every access, so a language switch between a write and a read sends
        /// them to different fields.
        /// </summary>
        public string SellUnitInCurrentLang
        {
            get
            {
                return SimplyLanguage.Instance.UseEnglish() ? SellUnit : SellUnitF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                {
                    SellUnit = value;
                }
                else
                {
                    SellUnitF = value;
                }
            }
        }

        /// <summary>
        /// Same English or F-field choice as SellUnitInCurrentLang, applied to BuyUnit and
        /// BuyUnitF.
        /// </summary>
        public string BuyUnitInCurrentLang
        {
            get
            {
                return SimplyLanguage.Instance.UseEnglish() ? BuyUnit : BuyUnitF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                {
                    BuyUnit = value;
                }
                else
                {
                    BuyUnitF = value;
                }
            }
        }

        /// <summary>
        /// Same choice applied to StockUnit and StockUntF.
        /// </summary>
        public string StockUnitInCurrentLang
        {
            get
            {
                return SimplyLanguage.Instance.UseEnglish() ? StockUnit : StockUntF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                {
                    StockUnit = value;
                }
                else
                {
                    StockUntF = value;
                }
            }
        }

        /// <summary>
        /// Read-only: gives Name under English and NameF otherwise, with no setter to write through
        /// the current language.
        /// </summary>
        public string NameInCurrentLang
        {
            get
            {
                return SimplyLanguage.Instance.UseEnglish() ? Name : NameF;
            }
        }
    }
}

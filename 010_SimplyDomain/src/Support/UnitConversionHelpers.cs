/*
 * Two UnitConversionHelperBase variants over an IInventUnitData record: ToBuyUnitHelper works in
 * the buying unit and ToStockUnitHelper in the stocking unit. Each supplies the unit name for the
 * current language, or by language using the English field for ENGLISH and the F field otherwise.
 * Each also supplies the factor that relates its unit to the stock unit, the price to use, and
 * serialized-quantity conversion passed through MiscDll.DiscardDecs with 6. The by-language
 * lookups cast the record to Invent, so they need an Invent instance.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;

namespace Simply.Domain.Support
{
    public class ToBuyUnitHelper : UnitConversionHelperBase
    {
        public ToBuyUnitHelper(IInventUnitData inventRec) : base(inventRec)
        {
        }

        public override string GetUnitName()
        {
            return m_inventRec.BuyUnitInCurrentLang;
        }

        /// <summary>
        /// BuyRel is applied either directly or inverted, depending on direction and BuyToStk.
        /// Example: BuyRel 12 with BuyToStk true gives 1/12 toward stock and 12 away from it; with
        /// BuyToStk false the two results swap. The inverse uses double division, so a BuyRel of 0
        /// there yields infinity.
        /// </summary>
        public override double StockRelation(bool toStock)
        {
            double relation = 0.0;
            if (toStock)
            {
                if (m_inventRec.BuyToStk)
                {
                    // multiply by inverse
                    relation = 1.0 / m_inventRec.BuyRel;
                }
                else
                {
                    relation = m_inventRec.BuyRel;
                }
            }
            else
            {
                if (!m_inventRec.BuyToStk)
                {
                    // multiply by inverse
                    relation = 1.0 / m_inventRec.BuyRel;
                }
                else
                {
                    relation = m_inventRec.BuyRel;
                }
            }
            return relation;
        }

        public override string GetUnitNameByLanguage(SimplyLanguage.LANGUAGE language)
        {
            if (SimplyLanguage.LANGUAGE.ENGLISH == language)
            {
                // The cast throws unless the record is an Invent; any language other than ENGLISH
                // gets BuyUnitF.
                return ((Invent)m_inventRec).BuyUnit;
            }
            return ((Invent)m_inventRec).BuyUnitF;
        }

        protected override double ConvertToSellPrice(double dSellPrice, double dBuyPrice, double dStockPrice)
        {
            // Returns the buy price times the stock price; for example, 2.0 and 5.0 give 10.0.
            return dBuyPrice * dStockPrice;
        }

        protected override double ConvertToSerializedQuantity(bool toSerialQty, double quantity, double smallRat, double ratSellToStock, double ratBuyToStock, double ratStkToStk)
        {
            // Example: quantity 3, ratBuyToStock 12 and smallRat 4 give 3 * 12 / 4 = 9 serial
            // units, and the reverse maps 9 back to 9 * 4 / 12 = 3.
            if (toSerialQty)
                return MiscDll.DiscardDecs(quantity * ratBuyToStock / smallRat, 6);
            else
                return MiscDll.DiscardDecs(quantity * smallRat / ratBuyToStock, 6);
        }
    }

    public class ToStockUnitHelper : UnitConversionHelperBase
    {
        public ToStockUnitHelper(IInventUnitData inventRec) : base(inventRec)
        {
        }

        public override string GetUnitName()
        {
            return m_inventRec.StockUnitInCurrentLang;
        }

        public override double StockRelation(bool toStock)
        {
            // The stock unit relates to itself, so the factor is 1 in both directions.
            return 1.0;  // No conversion required
        }

        public override string GetUnitNameByLanguage(SimplyLanguage.LANGUAGE language)
        {
            if (SimplyLanguage.LANGUAGE.ENGLISH == language)
            {
                return ((Invent)m_inventRec).StockUnit;
            }
            // Any language other than ENGLISH gets StockUntF, and the cast needs an Invent record.
            return ((Invent)m_inventRec).StockUntF;
        }

        protected override double ConvertToSellPrice(double dSellPrice, double dBuyPrice, double dStockPrice)
        {
            // The stock price is returned as is, whatever the sell and buy prices are.
            return dStockPrice;
        }

        protected override double ConvertToSerializedQuantity(bool toSerialQty, double quantity, double smallRat, double ratSellToStock, double ratBuyToStock, double ratStkToStk)
        {
            // Same formula as the buy helper, with ratStkToStk in place of ratBuyToStock.
            if (toSerialQty)
                return MiscDll.DiscardDecs(quantity * ratStkToStk / smallRat, 6);
            else
                return MiscDll.DiscardDecs(quantity * smallRat / ratStkToStk, 6);
        }
    }    
}

/*
 * Base for converting an item's quantities, costs and prices between one of its units and stock
 * units. A subclass supplies the unit name, the StockRelation factor in each direction and the two
 * formulas for sell price and serial quantity, and the shared methods here apply them and cut the
 * results to fixed decimal counts. Every public conversion returns its input unchanged when the
 * item ID is zero or less. Serialized conversions snap a nearly whole result to its whole part
 * when converting that whole part back reproduces the original value.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using System;

namespace Simply.Domain.Support
{
    public abstract class UnitConversionHelperBase
    {
        /// <summary>
        /// The item whose unit names, relations (BuyRel, SellRel) and direction flags (BuyToStk,
        /// SellToStk) every conversion reads. It is set once by the constructor.
        /// </summary>
        protected IInventUnitData m_inventRec;

        public UnitConversionHelperBase(IInventUnitData inventRec)
        {
            m_inventRec = inventRec;
        }

        public abstract string GetUnitName();

        /// <summary>
        /// Multiplies by the to-stock factor and cuts the result to six decimals.
        /// </summary>
        public double ConvertToStockQuantity(int inventID, double quantity)
        {
            if (inventID <= 0)
            {
                return quantity;
            }
            return MiscDll.DiscardDecs(quantity * StockRelation(true), 6);
        }

        /// <summary>
        /// Multiplies by the from-stock factor and cuts the result to six decimals.
        /// </summary>
        public double ConvertFromStockQuantity(int inventId, double quantity)
        {
            if (inventId <= 0)
            {
                return quantity;
            }
            return MiscDll.DiscardDecs(quantity * StockRelation(), 6);
        }

        /// <summary>
        /// For serialized items, a fractional result such as 2.000001 is replaced by its whole part
        /// 2. This happens only when converting 2 back to stock matches the original quantity,
        /// either exactly or after cutting to four decimals. Otherwise the fractional value is
        /// kept.
        /// </summary>
        public double ConvertFromStockQuantity(int inventId, double quantity, bool isSerialized)
        {
            if (inventId <= 0)
            {
                return quantity;
            }
            double convertedQty = ConvertFromStockQuantity(inventId, quantity);
            if (isSerialized && InventUnitsSupport.IsQtyFractional(convertedQty))
            {
                double wholeQty = MiscDll.DiscardDecs(convertedQty, 0);
                double roundTripQty = ConvertToStockQuantity(inventId, wholeQty);
                if (roundTripQty == quantity)
                {
                    convertedQty = wholeQty;
                }
                else
                {
                    roundTripQty = MiscDll.DiscardDecs(roundTripQty, 4);
                    if (roundTripQty == quantity)
                    {
                        convertedQty = wholeQty;
                    }
                }
            }
            return convertedQty;
        }

        /// <summary>
        /// Each unit is turned into a ratio to stock. The ratio is 1/Rel when the matching ToStk
        /// flag is set and Rel otherwise, and the stock ratio is 1. smallRat is the smallest of the
        /// three. For example, BuyRel 12 with BuyToStk set and SellRel 1 without it gives 1/12, 1
        /// and 1, so smallRat is 1/12. The subclass formula then does the conversion, and the
        /// whole-number snap is checked through SerializedQtyToQtyType.
        /// </summary>
        public double QuantityToSerializedQty(int inventId, double quantity)
        {
            double ratSellToStock = 0.0;
            double ratBuyToStock = 0.0;
            double ratStkToStk = 1.0;
            double smallRat = 0.0;
            double result = 0.0;
            if (inventId <= 0)
            {
                return quantity;
            }
            ratBuyToStock = ((!m_inventRec.BuyToStk) ? m_inventRec.BuyRel : (1.0 / m_inventRec.BuyRel));
            ratSellToStock = ((!m_inventRec.SellToStk) ? m_inventRec.SellRel : (1.0 / m_inventRec.SellRel));
            smallRat = Math.Min(ratSellToStock, ratBuyToStock);
            smallRat = Math.Min(smallRat, ratStkToStk);
            result = ConvertToSerializedQuantity(true, quantity, smallRat, ratSellToStock, ratBuyToStock, ratStkToStk);
            if (InventUnitsSupport.IsQtyFractional(result))
            {
                double wholeQty = MiscDll.DiscardDecs(result, 0);
                double roundTripQty = SerializedQtyToQtyType(inventId, wholeQty);
                if (roundTripQty == quantity)
                {
                    result = wholeQty;
                }
                else
                {
                    roundTripQty = MiscDll.DiscardDecs(roundTripQty, 4);
                    if (roundTripQty == quantity)
                    {
                        result = wholeQty;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The reverse of QuantityToSerializedQty. It uses the same ratios and smallRat, and calls
        /// the subclass formula with toSerialQty false.
        /// </summary>
        public double SerializedQtyToQtyType(int inventId, double serializedQty)
        {
            double ratSellToStock = 0.0;
            double ratBuyToStock = 0.0;
            double ratStkToStk = 1.0;
            double smallRat = 0.0;
            if (inventId <= 0)
            {
                return serializedQty;
            }
            ratBuyToStock = ((!m_inventRec.BuyToStk) ? m_inventRec.BuyRel : (1.0 / m_inventRec.BuyRel));
            ratSellToStock = ((!m_inventRec.SellToStk) ? m_inventRec.SellRel : (1.0 / m_inventRec.SellRel));
            smallRat = Math.Min(ratSellToStock, ratBuyToStock);
            smallRat = Math.Min(smallRat, ratStkToStk);
            return ConvertToSerializedQuantity(false, serializedQty, smallRat, ratSellToStock, ratBuyToStock, ratStkToStk);
        }

        public abstract string GetUnitNameByLanguage(SimplyLanguage.LANGUAGE language);

        /// <summary>
        /// Divides the per-stock-unit cost by the from-stock factor to get a cost per this unit. No
        /// decimals are cut.
        /// </summary>
        public Money ConvertFromStockUnitCost(int inventId, Money unitCost)
        {
            if (inventId <= 0)
            {
                return unitCost;
            }
            return unitCost / StockRelation();
        }

        public double ConvertFromStockUnitCost(int inventId, double unitCost)
        {
            if (inventId <= 0)
            {
                return unitCost;
            }
            return unitCost / StockRelation();
        }

        /// <summary>
        /// Multiplies by the from-stock factor and cuts the result to four decimals.
        /// </summary>
        public double ConvertFromUnit(int inventId, double cost)
        {
            if (inventId <= 0)
            {
                return cost;
            }
            return MiscDll.DiscardDecs(cost * StockRelation(), 4);
        }

        /// <summary>
        /// Arguments are passed by position. The first is always 1.0. The second is the buy ratio,
        /// 1/BuyRel when BuyToStk is set. The third is a sell ratio that uses SellRel when
        /// SellToStk is set and 1/SellRel otherwise, the reverse of the direction used for the
        /// serialized ratios. The product is cut to four decimals.
        /// </summary>
        public double ConvertFromSellPrice(int inventId, double price)
        {
            if (inventId <= 0)
            {
                return price;
            }
            double dBuyPrice = 1.0;
            double dStockPrice = 1.0;
            double dSellPrice = 1.0;
            dSellPrice = ((!m_inventRec.BuyToStk) ? m_inventRec.BuyRel : (1.0 / m_inventRec.BuyRel));
            dStockPrice = ((!m_inventRec.SellToStk) ? (1.0 / m_inventRec.SellRel) : m_inventRec.SellRel);
            return MiscDll.DiscardDecs(price * ConvertToSellPrice(dBuyPrice, dSellPrice, dStockPrice), 4);
        }

        protected abstract double ConvertToSellPrice(double dSellPrice, double dBuyPrice, double dStockPrice);

        /// <summary>
        /// Uses string.Compare with its default culture-sensitive, case-sensitive rules, so "Box"
        /// and "box" do not match.
        /// </summary>
        public bool IsSameUnitName(string unit, SimplyLanguage.LANGUAGE language)
        {
            return string.Compare(unit, GetUnitNameByLanguage(language)) == 0;
        }

        /// <summary>
        /// The from-stock direction is the default used by the conversions above.
        /// </summary>
        public double StockRelation()
        {
            return StockRelation(toStock: false);
        }

        public abstract double StockRelation(bool toStock);

        protected abstract double ConvertToSerializedQuantity(bool toSerialQty, double quantity, double smallRat, double ratSellToStock, double ratBuyToStock, double ratStkToStk);
    }
}

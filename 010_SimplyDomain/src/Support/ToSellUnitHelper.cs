/*
 * Converts between an inventory item's selling unit and its stock unit. It returns the sell unit
 * name in the current or a given language and the factor between the sell and stock units. Sell
 * prices pass through unchanged. Quantities are scaled between sell units and the unit given by
 * smallRat.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Support
{
    public class ToSellUnitHelper : UnitConversionHelperBase
    {
        public ToSellUnitHelper(IInventUnitData inventRec) : base(inventRec)
        {
        }

        public override string GetUnitName()
        {
            return m_inventRec.SellUnitInCurrentLang;
        }

        /// <summary>
        /// SellToStk tells which way SellRel is stated; the factor is inverted when the requested
        /// direction differs. E.g. SellRel 12 with SellToStk true gives 1/12 toward stock and 12
        /// from stock; with SellToStk false, 12 toward and 1/12 from. A SellRel of 0 gives infinity
        /// in the inverted cases, since this is double division.
        /// </summary>
        public override double StockRelation(bool toStock)
        {
            double dRelation = 0;

            if (toStock)
            {
                if (m_inventRec.SellToStk)
                {
                    dRelation = 1 / m_inventRec.SellRel;
                }
                else
                {
                    dRelation = m_inventRec.SellRel;
                }
            }
            else
            {
                if (!m_inventRec.SellToStk)
                {
                    dRelation = 1 / m_inventRec.SellRel;
                }
                else
                {
                    dRelation = m_inventRec.SellRel;
                }
            }
            return dRelation;
        }

        public override string GetUnitNameByLanguage(SimplyLanguage.LANGUAGE language)
        {
            // English returns SellUnit and every other language returns SellUnitF; the record must
            // be an Invent.
            if (language == SimplyLanguage.LANGUAGE.ENGLISH)
            {
                return ((Invent) m_inventRec).SellUnit;
            }
            return ((Invent) m_inventRec).SellUnitF;
        }

        protected override double ConvertToSellPrice(double dSellPrice, double dBuyPrice, double dStockPrice)
        {
            // Prices already in the sell unit need no conversion, so the buy and stock prices are
            // ignored.
            return dSellPrice;
        }

        protected override double ConvertToSerializedQuantity(bool toSerialQty, double quantity, double smallRat, double ratSellToStock, double ratBuyToStock, double ratStkToStk)
        {
            // Multiplies by ratSellToStock and divides by smallRat, or the reverse, then passes
            // the result to DiscardDecs with 6. E.g. quantity 2, ratSellToStock 12, smallRat 1
            // gives 24, and 24 converts back to 2.
            if (toSerialQty)
            {
                return MiscDll.DiscardDecs(((quantity * ratSellToStock) / smallRat), 6);
            }
            else
            {
                return MiscDll.DiscardDecs(((quantity * smallRat) / ratSellToStock), 6);
            }
        }
    }
}

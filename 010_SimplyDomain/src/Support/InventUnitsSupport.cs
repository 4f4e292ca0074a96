/*
 * Static helpers for an inventory item's three units, identified by unitType codes: 1 for stock, 2
 * for buying and 3 for selling. CreateToUnitHelper maps a code to the matching
 * UnitConversionHelperBase subclass, and the quantity, price and range methods chain that helper's
 * StockRelation factors to move values between units. The helpers also work out margin or markup
 * according to the company setting, and build the "quantity would go negative" message in the
 * chosen unit.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using System;

namespace Simply.Domain.Support
{
    public class InventUnitsSupport
    {
        /// <summary>
        /// Any code other than 1, 2 or 3, such as 0 or -1, falls back to the selling-unit helper.
        /// </summary>
        public static UnitConversionHelperBase CreateToUnitHelper(IInventUnitData inventRec, short unitType)
        {
            UnitConversionHelperBase result = null;
            switch (unitType)
            {
                case 3:
                    result = new ToSellUnitHelper(inventRec);
                    break;
                case 2:
                    result = new ToBuyUnitHelper(inventRec);
                    break;
                case 1:
                    result = new ToStockUnitHelper(inventRec);
                    break;
                default:
                    result = new ToSellUnitHelper(inventRec);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Uses the current-language unit names. A unit matches only if it equals one of the three
        /// names exactly.
        /// </summary>
        public static bool IsValidUnit(IInventUnitData inventRec, string unit)
        {
            return InvUnitType(inventRec, unit) != -1;
        }

        /// <summary>
        /// Requires the record to be an Invent, because the cast throws otherwise. Names are
        /// checked in the order sell, buy, stock, so when two units share a name the earlier one
        /// wins. For example, identical sell and buy names give 3. No match gives -1.
        /// </summary>
        public static short InvUnitType(IInventUnitData inventRec, string unit, int language)
        {
            if (((Invent)inventRec).GetSellUnitByLang(language).Equals(unit))
            {
                return 3;
            }
            if (((Invent)inventRec).GetBuyUnitByLang(language).Equals(unit))
            {
                return 2;
            }
            if (((Invent)inventRec).GetStockUnitByLang(language).Equals(unit))
            {
                return 1;
            }
            return -1;
        }

        public static short InvUnitType(IInventUnitData inventRec, string unit)
        {
            if (inventRec.SellUnitInCurrentLang.Equals(unit))
            {
                return 3;
            }
            if (inventRec.BuyUnitInCurrentLang.Equals(unit))
            {
                return 2;
            }
            if (inventRec.StockUnitInCurrentLang.Equals(unit))
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// The company UseMarkup setting chooses the formula, and the result is cut to two
        /// decimals. For example, with price 100 and cost 75, the margin is 100*(25/100) = 25 and
        /// the markup is 100*(25/75), about 33.33.
        /// </summary>
        public static double CalcMarginOrMarkup(double price, double cost)
        {
            double marginOrMarkup = 0.0;
            if (CompOther.Instance.UseMarkup)
            {
                marginOrMarkup = CalcMarkup(price, cost);
            }
            else
            {
                marginOrMarkup = CalcMargin(price, cost);
            }
            return MiscDll.DiscardDecs(marginOrMarkup, 2);
        }

        /// <summary>
        /// Amounts in different currencies are not compared, and the result is 0.
        /// </summary>
        public static double CalcMarginOrMarkup(Money price, Money cost)
        {
            if (price.Currency != cost.Currency)
            {
                return 0.0;
            }
            return CalcMarginOrMarkup(price.Amount, cost.Amount);
        }

        /// <summary>
        /// A price of zero gives 0 rather than a division by zero. The result is first cut to the
        /// home currency's decimal count.
        /// </summary>
        protected static double CalcMargin(double price, double cost)
        {
            if (price != 0.0)
            {
                return MiscDll.DiscardDecs(100.0 * ((price - cost) / price), Currencies.Instance.GetHomeCurrencyDec());
            }
            return 0.0;
        }

        /// <summary>
        /// A zero price or a zero cost gives 0.
        /// </summary>
        protected static double CalcMarkup(double price, double cost)
        {
            if (price != 0.0 && cost != 0.0)
            {
                return MiscDll.DiscardDecs(100.0 * ((price - cost) / cost), Currencies.Instance.GetHomeCurrencyDec());
            }
            return 0.0;
        }

        /// <summary>
        /// Checks that the quantity, taken as a positive number, lies between 0.0001 and 999999999
        /// in the unit given and also after conversion to each of the other two units. A zero
        /// quantity or an item ID of zero or less is always allowed. For example, if the buying
        /// unit's to-stock factor is 12, then 100000000 buying units is 1.2e9 in stock units, and
        /// the check fails.
        /// </summary>
        public static bool InvQtyAllowed(Invent inv, short unitType, double qty)
        {
            double unitRelation = 1.0;
            double minQtyAllowed = 0.0001;
            double maxQtyAllowed = 999999999.0;
            double convertedQty = 1.0;
            bool result = true;
            if (qty == 0.0 || inv.ID <= 0)
            {
                return true;
            }
            if (qty < 0.0)
            {
                qty *= -1.0;
            }
            result = qty >= minQtyAllowed && qty <= maxQtyAllowed;
            if (result)
            {
                // First conversion: the quantity is moved into the second unit. Stock goes to buy
                // through the buy helper's from-stock factor, while buy or sell goes to stock
                // through its own to-stock factor. For any other code the factor stays 1.
                switch (unitType)
                {
                    case 1:
                        unitRelation = CreateToUnitHelper(inv, 2).StockRelation(toStock: false);
                        break;
                    case 2:
                    case 3:
                        unitRelation = CreateToUnitHelper(inv, unitType).StockRelation(toStock: true);
                        break;
                }
                convertedQty = unitRelation * qty;
                result = convertedQty >= minQtyAllowed && convertedQty <= maxQtyAllowed;
                if (result)
                {
                    // Second conversion: the third unit is reached by chaining. For stock, it
                    // starts from the original qty. For buy or sell, it starts from the stock
                    // quantity worked out in the first step.
                    switch (unitType)
                    {
                        case 3:
                            unitRelation = CreateToUnitHelper(inv, 2).StockRelation(toStock: false);
                            convertedQty = unitRelation * convertedQty;
                            break;
                        case 1:
                            unitRelation = CreateToUnitHelper(inv, 3).StockRelation(toStock: false);
                            convertedQty = unitRelation * qty;
                            break;
                        case 2:
                            unitRelation = CreateToUnitHelper(inv, 3).StockRelation(toStock: false);
                            convertedQty = unitRelation * convertedQty;
                            break;
                    }
                    result = convertedQty >= minQtyAllowed && convertedQty <= maxQtyAllowed;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a price to a price per buying unit. toStock is the inverse of the buy helper's
        /// from-stock factor, and inverseSellRelation is the inverse of the sell helper's to-stock
        /// factor. A stock price is multiplied by toStock, a sell price by both factors, and a
        /// buying or other price is kept as it is. The result is cut to four decimals. Item IDs of
        /// zero or less return the price unchanged.
        /// </summary>
        public static double GetBuyingUnitPrice(int inventID, Invent item, short unitType, double price)
        {
            if (inventID <= 0)
            {
                return price;
            }
            double toStock = 1.0 / CreateToUnitHelper(item, 2).StockRelation();
            double inverseSellRelation = 1.0 / CreateToUnitHelper(item, 3).StockRelation(toStock: true);
            double buyingUnitPrice = 0.0;
            switch (unitType)
            {
                default:
                    buyingUnitPrice = price;
                    break;
                case 3:
                    buyingUnitPrice = toStock * inverseSellRelation * price;
                    break;
                case 1:
                    buyingUnitPrice = toStock * price;
                    break;
            }
            return MiscDll.DiscardDecs(buyingUnitPrice, 4);
        }

        /// <summary>
        /// Works for negative numbers too. -1.5 minus floor -2 gives 0.5, which is fractional,
        /// while 2.0 gives 0, which is not.
        /// </summary>
        public static bool IsQtyFractional(double quantity)
        {
            return quantity - Math.Floor(quantity) > 0.0;
        }

        /// <summary>
        /// Each limit is ceil(1/relation)/10000 for the minimum and
        /// floor(9999999990000/relation)/10000 for the maximum, where the relations link the given
        /// unit to the other two. The results are then clamped to 0.0001..999999999. For example,
        /// with a relation of 12, the minimum is ceil(0.083)/10000 = 0.0001 and the maximum is
        /// 833333332500/10000 = 83333333.25. A relation of 0.5 gives a maximum of 1999999998, which
        /// is clamped to 999999999.
        /// </summary>
        public static void GetInvRangeAllowed(Invent invent, short unitType, out double minQty, out double maxQty)
        {
            double firstRelation = 0.0;
            double secondRelation = 0.0;
            switch (unitType)
            {
                default:
                    firstRelation = CreateToUnitHelper(invent, 3).StockRelation();
                    secondRelation = CreateToUnitHelper(invent, 2).StockRelation();
                    break;
                case 3:
                    firstRelation = CreateToUnitHelper(invent, unitType).StockRelation(toStock: true);
                    secondRelation = firstRelation * CreateToUnitHelper(invent, 2).StockRelation();
                    break;
                case 2:
                    firstRelation = CreateToUnitHelper(invent, unitType).StockRelation(toStock: true);
                    secondRelation = firstRelation * CreateToUnitHelper(invent, 3).StockRelation();
                    break;
            }
            double firstMinQty = Math.Ceiling(1.0 / firstRelation) / 10000.0;
            double secondMinQty = Math.Ceiling(1.0 / secondRelation) / 10000.0;
            double firstMaxQty = Math.Floor(9999999990000.0 / firstRelation) / 10000.0;
            double secondMaxQty = Math.Floor(9999999990000.0 / secondRelation) / 10000.0;
            minQty = Math.Max(0.0001, Math.Max(firstMinQty, secondMinQty));
            maxQty = Math.Min(999999999.0, Math.Min(firstMaxQty, secondMaxQty));
        }

        /// <summary>
        /// Passes the stock left after the sale, inStock minus quantity, as the quantity. For
        /// example, 5 in stock and 8 sold gives -3.
        /// </summary>
        public static string ConstructNoNegAmtMsg(string msgBase, Invent currInv, short unitOfMeasure, double inStock, double quantity, string location)
        {
            return ConstructNoNegAmtMsg(msgBase, currInv, unitOfMeasure, inStock - quantity, location);
        }

        /// <summary>
        /// The quantity is taken as a stock quantity and shown in the chosen unit. With a non-empty
        /// location, msgBase must use {0} for the location, {1} for the description, {2} for the
        /// unit and {3} for the quantity. Without a location, the same items shift down to
        /// {0}..{2}.
        /// </summary>
        public static string ConstructNoNegAmtMsg(string msgBase, Invent currInv, short unitOfMeasure, double quantity, string location)
        {
            string unitName = "";
            string itemDescription = "";
            itemDescription = currInv.GetInventDescriptionUsedInMsg();
            UnitConversionHelperBase unitConversionHelperBase = CreateToUnitHelper(currInv, unitOfMeasure);
            unitName = unitConversionHelperBase.GetUnitName();
            if (!(location == "") && location != null)
            {
                return string.Format(msgBase, location, itemDescription, unitName, unitConversionHelperBase.ConvertFromStockQuantity(currInv.ID, quantity));
            }
            return string.Format(msgBase, itemDescription, unitName, unitConversionHelperBase.ConvertFromStockQuantity(currInv.ID, quantity));
        }
    }
}

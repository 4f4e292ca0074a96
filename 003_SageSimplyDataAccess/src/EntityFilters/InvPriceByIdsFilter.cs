using System;
using System.Collections.Generic;
using System.Data;
using Sage.Simply.DataTypes;
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This class can be constructed by specifying inventory, currency and/or price list ids at construction time.
    /// </summary>
    public class InvPriceByIdsFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Optional inventory id list; a null or empty list adds no condition.
        /// </summary>
        private IBasicList m_inventoryIds;
        /// <summary>
        /// Optional price list id list; a null or empty list adds no condition.
        /// </summary>
        private IBasicList m_priceListIds;
        /// <summary>
        /// Optional currency id list; a null or empty list adds no condition.
        /// </summary>
        private IBasicList m_currencyIds;

        /// <summary>
        /// Initializes an inventory price filter.
        /// </summary>
        /// <param name="inventoryIds">An ordered set of inventory ids.</param>
        /// <param name="priceListIds">An ordered set of price list ids.</param>
        /// <param name="currencyIds">An ordered set of currency ids.</param>
        public InvPriceByIdsFilter(IBasicList inventoryIds, IBasicList priceListIds, IBasicList currencyIds)
        {
            // The lists are held by reference, so changes the caller makes before the clause is
            // built show up in it.
            m_inventoryIds = inventoryIds;
            m_priceListIds = priceListIds;
            m_currencyIds = currencyIds;
        }
        #region FIlter Retrieve
        /// <summary>
        /// Gets the where clause for this filter.
        /// </summary>
        /// <param name="command">The database object for which this clause is being generated.</param>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            // "IN (247, 250, 252, 253)
            string whereClause = "";

            // With every list null or empty the result is an empty string, meaning no filtering at
            // all.
            if (m_inventoryIds != null && m_inventoryIds.Count > 0)
                whereClause += CreateInClause("lInventId", m_inventoryIds);

            if (m_priceListIds != null && m_priceListIds.Count > 0)
            {
                // " AND " goes in only when an earlier list already wrote a condition, so the
                // clause never starts with AND.
                if (whereClause != "")
                    whereClause += " AND ";

                // Inventory ids with {1,2} and price lists with {5} give "lInventId IN (1,2) AND
                // lPrcListId IN (5)".
                whereClause += CreateInClause("lPrcListId", m_priceListIds);
            }

            if (m_currencyIds != null && m_currencyIds.Count > 0)
            {
                // Same rule: join with AND only after an earlier condition.
                if (whereClause != "")
                    whereClause += " AND ";

                whereClause += CreateInClause("lCurrncyId", m_currencyIds);
            }

            // The conditions are always in the order inventory, price list, currency.
            return whereClause;
        }
        /// <summary>
        /// Creates and SQL IN clause based on a specified field and
        /// a list of id's.
        /// </summary>
        private static string CreateInClause(string idName, IBasicList ids)
        {
            // An empty list would give "IN )" after the trim below, so it returns nothing; callers
            // already check Count, but this guards direct use.
            if (ids.Count <= 0)
                return "";

            // The column name goes straight into the SQL text; callers pass fixed literals only.
            string filterStr = idName + " IN " + "{0}";

            string idStr = "(";

            // Each element is cast to int in the foreach, so a list holding anything else throws
            // at this point.
            foreach (int id in ids)
                idStr += id + ",";

            // Drops the trailing comma: "(3,7," becomes "(3,7" and then "(3,7)".
            idStr = idStr.Remove(idStr.Length - 1);
            idStr += ")";

            // Puts the parenthesised list into the {0} slot after IN.
            return String.Format(CultureInfo.InvariantCulture,
                                    filterStr, idStr);
        }
        #endregion
    }
}

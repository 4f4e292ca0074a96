/*
 * Loads sales-journal inventory lines for the inventory sales report. Load chains condition
 * fragments with the resource AND separator: journal type, inventory ids, optional locations, the
 * optional user filter and the date range. It places the result in a stored query template and
 * passes it to TransientDLO.LoadRange. CreateDHO and FillDHOFromReader supply the row object and
 * the 32-column mapping, and the transaction and customer/vendor subclasses reuse that mapping and
 * SetMarginValueForSortFilter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    public class InvtSalesRawDataDLO : TransientDLO
    {
        public InvtSalesRawDataDLO()
        {
        }

        /// <summary>
        /// Loads using the supplied filters and returns primative props
        /// </summary>
        /// <param name="operation">The database operation to execute</param>
        /// <param name="inventoryIds">The selected inventory ids</param>
        /// <param name="locationIds">The selected location ids</param>
        /// <param name="filterCriteria">The users filter criteria</param>
        /// <param name="useMarkUp">Calculate margin percent based on markup instead of sales price</param>
        /// <param name="start">First date in range</param>
        /// <param name="end">Last date in range</param>
        /// <returns></returns>
        public List<TransientDHO> Load(DbOperationContext operation,
            IList inventoryIds, IList locationIds,
            IBasicList filterCriteria, bool useMarkUp,
                DateTime? start, DateTime? end)
        {
            // Only sales invoice entries are selected (the journal type a posted sales invoice writes).
            List<IT_JOURTYPES> jourTypes = new List<IT_JOURTYPES>();
            jourTypes.Add(IT_JOURTYPES.SALES);
            // The journal-type condition comes first, and every later fragment is appended after
            // it with AndSql.
            string sql = ITJourUtil.BuildITJourTypeSelect(jourTypes);

            // Next filter on inventory ids
            string whereSql = SimplyDLOUtilities.CreateWhereClauseByIDList("tInvent.lId", inventoryIds);
            string AndSql = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            sql = sql + AndSql + whereSql;

            // Now filter on locations
            string locSQL;
            // A null list skips location filtering. A non-null list, even an empty one, still
            // becomes a clause.
            if (locationIds != null)
            {
                locSQL = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRec.lInvLocId", locationIds);
                sql = sql + AndSql + locSQL;
            }

            // Last check the filter criteria collection and add the where clause for it if necessary
            string margin = DALResourceManager.GetSQLString("sbl_sql", "SBL_RPTFLTR_INVSALE_MARKUP");
            // Fetched even when there are no filter criteria; it serves only as the marker
            // SetMarginValueForSortFilter looks for.
            string filterSQL;
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                filterSQL = Simply.DataAccess.Reports.SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
                // Appended with no AndSql in front, unlike the other fragments, so it goes in
                // exactly as BuildFilterString returned it once its {0} is filled.
                sql += SetMarginValueForSortFilter(filterSQL, margin, useMarkUp);
            }

            
            // Check date ranges
            string dateSql = SimplyDLOUtilities.CreateDateRangeString("tITRec.dtJournal", start, end);
            // The date clause is always added, even when start and end are both null.
            sql = sql + AndSql + dateSql;
            
            string query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVENTORYSALES");
            // Only one argument is passed, so the template may use only {0}; any higher index
            // makes string.Format throw FormatException.
            query = string.Format(query, sql);
            return base.LoadRange(query, operation);
        }

        /// <summary>
        /// Reads columns strictly by position, 0 to 31, so the template's SELECT list must keep
        /// this order and these types. Subclass overrides call this first and then read their own
        /// values counted back from FieldCount.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int columnIndex = 0;
            // The cast holds when the object came from CreateDHO, which here and in the subclasses
            // returns this type or a subtype.
            InvtSalesRawDataDHO dho = (InvtSalesRawDataDHO)baseDHO;

            dho.InventID = EntityDLO.GetInt32(record, columnIndex++, 0);
            dho.sPartCode = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sName = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sNameF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.bSellAsStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            dho.bBuyAsStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            dho.bSellToStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            dho.bBuyToStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            dho.sSellUnit = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sBuyUnit = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sStockUnit = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sSellUnitF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sBuyUnitF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.sStockUntF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.dSellRel = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.dBuyRel = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.bService = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            dho.ITRecID = EntityDLO.GetInt32(record, columnIndex++, 0);
            dho.lVenCusId = EntityDLO.GetInt32(record, columnIndex++, 0);
            dho.lJourId = EntityDLO.GetInt32(record, columnIndex++, 0);
            dho.JournalType = EntityDLO.GetInt16(record, columnIndex++, 0);
            // No default is passed here, so JournalDate is the only value that can stay null.
            dho.JournalDate = EntityDLO.GetNullableDateTime(record, columnIndex++);
            dho.sSource1 = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.lCurIdUsed = EntityDLO.GetInt32(record, columnIndex++, 0);
            dho.dExchRate = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.LocationID = EntityDLO.GetInt32(record, columnIndex++, 0);
            dho.dRev = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.dQty = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.dAmt = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.dCost = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            dho.VCName = EntityDLO.GetString(record, columnIndex++, string.Empty);
            dho.LineNum = EntityDLO.GetInt32(record, columnIndex++, 0);
        }

        /// <summary>
        /// Subclasses override this to return their own row type, which their FillDHOFromReader
        /// then casts to.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new InvtSalesRawDataDHO();
        }

        /// <summary>
        /// Sets correct value for custom IN clause in sortfilter 
        /// </summary>
        protected string SetMarginValueForSortFilter(string query, string markup, bool useMarkup)
        {
            //replaces '{0}' in query with '1' or '0'
            if (query.Contains(markup))
            {
                int inValue = useMarkup ? 1 : 0;
                // string.Format parses every brace in the fragment, so any other unescaped brace,
                // or an index above {0}, throws FormatException.
                return string.Format(query, inValue);
            }
            // Without the marker, the fragment is returned unchanged, braces included.
            return query;
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads one row per inventory item, optionally per location, for the inventory synopsis as-at
    /// report.
    /// </summary>
    public class InvtSynopAsAtRptDataDLO : TransientDLO
    {
        public InvtSynopAsAtRptDataDLO()
        {
        }

        /// <summary>
        /// Loads using the supplied filters and returns primative props
        /// </summary>
        /// <param name="operation">The database operation to execute</param>
        /// <param name="inventoryIds">The selected inventory ids</param>
        /// <param name="locationIds">The selected location ids</param>
        /// <param name="filterCriteria">The users filter criteria</param>
        /// <param name="homeCurrId">The id for the home currency</param>
        /// <returns></returns>
        public List<TransientDHO> Load(DbOperationContext operation,
            IList inventoryIds, IList locationIds, IBasicList filterCriteria, int homeCurrId)
        {
            // With no items selected there is nothing to report, so the database is not queried
            // and an empty list is returned.
            if (inventoryIds == null || inventoryIds.Count == 0)
            {
                return new List<TransientDHO>();
            }

            // First build the base sql
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVENTORYSYNOP_ASAT");
            // Holds the clause placed in the second slot of the base SQL; it always starts with
            // the inventory id filter.
            string whereSql = "";

            // Next filter on inventory ids
            whereSql = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInventId", inventoryIds);

            // Filter on locations
            string AndSql = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            string locSQL = "";
            // A null location list means all locations, so no location clause is added and the
            // first slot of the base SQL stays empty.
            if (locationIds != null)
            {
                locSQL = SimplyDLOUtilities.CreateWhereClauseByIDList("tInvByLn.lInvLocId", locationIds);
                // The AND prefix goes on here because the location clause fills its own slot in
                // the base SQL rather than following the inventory clause.
                locSQL = AndSql + locSQL;
            }

            // Last check the filter criteria collection and add the where clause for it if necessary
            string filterSQL = "";
            // A null or empty criteria collection adds no user filter.
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                filterSQL = Simply.DataAccess.Reports.SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            if (filterSQL != "")
            {
                // The filter string is appended directly with no AND added here, so it must carry
                // its own leading connector.
                whereSql = whereSql + filterSQL;
            }
            
            // Slot 0 takes the location clause and slot 1 the item and user filters; the order
            // must match the placeholders in the stored SQL.
            sql = string.Format(sql, locSQL, whereSql);
            return base.LoadRange(sql, operation);
        }

        /// <summary>
        /// Loads using the supplied filters and returns primative props
        /// </summary>
        /// <param name="operation">The database operation to execute</param>
        /// <param name="inventoryIds">The selected inventory ids</param>
        /// <param name="locationIds">The selected location ids</param>
        /// <param name="filterCriteria">The users filter criteria</param>
        /// <param name="limitItems">True to use an inner join instead of a left join</param>
        /// <returns></returns>
        public List<TransientDHO> LoadWithLocations(DbOperationContext operation,
            IList inventoryIds, IList locationIds, IBasicList filterCriteria, bool limitItems)
        {
            // Same early exit as Load: no selected items gives an empty list and no query.
            if (inventoryIds == null || inventoryIds.Count == 0)
            {
                return new List<TransientDHO>();
            }

            // First build the base sql
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql",
                "SBL_SQLSELECT_INVENTORYSYNOP_ASAT_WITHLOC");
            string LeftOrJoin = "";
            // An empty join keyword gives an inner join, which drops items with no matching
            // location rows; " LEFT " keeps them.
            if (!limitItems)
            {
                LeftOrJoin = " LEFT ";
            }

            string whereSql = "";
            // Next filter on inventory ids 
            whereSql = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInventId", inventoryIds);

            // Filter on locations
            string AndSql = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            // Unlike Load, the inventory clause here is prefixed with AND, because everything is
            // placed into one slot that follows an existing condition.
            string invLocSQL = AndSql + whereSql;
            string locSQL = "";
            if (locationIds != null)
            {
                // Filters on Query1.lInvLocId, not tInvByLn, because this query takes its location
                // from the inner query.
                locSQL = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInvLocId", locationIds);
                invLocSQL = invLocSQL + AndSql + locSQL;
            }

            // Last check the filter criteria collection and add the where clause for it if necessary
            string filterSQL = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                filterSQL = Simply.DataAccess.Reports.SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }
            if (filterSQL != "")
            {
                invLocSQL = invLocSQL + filterSQL;
            }

            // Slot 0 is the join keyword and slot 1 the whole condition string.
            sql = string.Format(sql, LeftOrJoin, invLocSQL);
            return base.LoadRange(sql, operation);
        }

        /// <summary>
        /// Columns are read by position, so this order must match the select list of both stored
        /// queries exactly.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int columnIndex = 0;
            InvtSynopAsAtRptDataDHO DHO = (InvtSynopAsAtRptDataDHO)baseDHO;

            DHO.lId = EntityDLO.GetInt32(record, columnIndex++, 0);
            DHO.sPartCode = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sName = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sNameF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.bSellAsStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            DHO.bBuyAsStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            DHO.bSellToStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            DHO.bBuyToStk = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            DHO.sSellUnit = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sBuyUnit = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sStockUnit = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sSellUnitF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sBuyUnitF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.sStockUntF = EntityDLO.GetString(record, columnIndex++, string.Empty);
            DHO.dSellRel = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            DHO.dBuyRel = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            DHO.bService = EntityDLO.GetBooleanByte(record, columnIndex++, false);
            DHO.QtyAtClr = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            DHO.ValAtClr = EntityDLO.GetDouble(record, columnIndex++, 0.0);
            // No default is passed here, unlike the other columns, so a null location from the
            // left join is handled by the GetInt32 overload.
            DHO.lInvLocId = EntityDLO.GetInt32(record, columnIndex++);
            DHO.sGroupCode = EntityDLO.GetString(record, columnIndex++, string.Empty);
        }

        protected override TransientDHO CreateDHO()
        {
            return new InvtSynopAsAtRptDataDHO();
        }
    }
}

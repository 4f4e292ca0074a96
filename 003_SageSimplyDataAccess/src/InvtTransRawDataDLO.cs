using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data layer atomic object to load the raw data from the db for
    /// the Inventory Transaction tables
    /// </summary>
    public class InvtTransRawDataDLO : InvtSalesRawDataDLO
    {
        /// <summary>
        /// Loads inventory transaction rows, either totalled per location or not, for the selected
        /// journal types.
        /// </summary>
        public InvtTransRawDataDLO()
        {
        }


        /// <summary>
        /// Load InvtSalesRawDataDHO objects from the database for a particular location and
        /// onto the filtering information
        /// </summary>
        /// <param name="operation">The db operation object</param>
        /// <param name="inventoryIds">The array of inventory ids to match</param>
        /// <param name="byLoc">True to group totals by location, providing key locIDs</param>
        /// <param name="locIDs">Array of location Ids to include in the report, null for all</param>
        /// <param name="start">First date in range</param>
        /// <param name="end">Last date in range</param>
        /// <param name="types">Types of journal entries to include</param>
        /// <returns>List of raw data for reporting</returns>
        public List<TransientDHO> LoadInvtTrans(DbOperationContext operation,
            IList inventoryIds, bool byLoc, IList locIDs, DateTime? start,
                DateTime? end, List<IT_JOURTYPES> types )
        {

            // Query1 is inlined to convert journal type to form usable in query2
            string sql = ITJourUtil.BuildITJourTypeSelect("Query2.nJournal", types);

            // Next filter on inventory ids
            string whereSql = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lId", inventoryIds);
            // Dates are filtered on the inner Query2, the journal side of the query.
            string dateSql = SimplyDLOUtilities.CreateDateRangeString("Query2.dtJournal", start, end);
            string AndSql =
                DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            
            // Checking for null in a date criterion (for no transactions) 
            // has a hardcoded table name in it
            //  but this is pretty safe at the moment.

            if (types.Contains(IT_JOURTYPES.UNDETERMINED))
            {
                // With UNDETERMINED selected, items with no transactions, where journal type and
                // date are both null, pass the date test as well as dated rows.
                dateSql = "((ISNULL(Query2.nJournal)" +
                            AndSql + "ISNULL(Query2.dtJournal))" +
                            DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR") +
                                dateSql + ")";
            }

            // Order is journal type, then items, then dates; the journal type select stays the
            // leading condition.
            sql = sql + AndSql + whereSql + AndSql + dateSql;

            // The location filter is used only when grouping by location; a null list means all
            // locations.
            if (byLoc && locIDs != null)
            {
                string locSQL = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.LocationID", locIDs);
                sql = sql + AndSql + locSQL;
            }

            // byLoc vs not - plus local ordering
            string finalSQL = DALResourceManager.GetSQLString("NET_sbl_sql",
                (byLoc ? "SBL_SQLSELECT_INVTTRANSTEMP_WITHLOC" : "SBL_SQLSELECT_INVENTORYTRANS"));
            // The conditions fill the single slot of whichever stored query was chosen.
            finalSQL = string.Format(finalSQL, sql);
            return base.LoadRange(finalSQL, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            base.FillDHOFromReader(record, baseDHO);

            InvtTransRawDataDHO dho = (InvtTransRawDataDHO)baseDHO;

            // the query returns some local stuff at the end that has to be tacked on to make it
            // as easy to access as possible when building the collections for it
            int retIndex = record.FieldCount - 7;
            dho.Location = EntityDLO.GetString(record, retIndex++, string.Empty);
            dho.QtyAtClear = EntityDLO.GetDouble(record, retIndex++, 0.0);
            dho.ValAtClear = EntityDLO.GetDouble(record, retIndex++, 0.0);
            dho.IsVarLine = EntityDLO.GetBooleanByte(record, retIndex++, false);
            dho.TransferIn = EntityDLO.GetBooleanByte(record, retIndex++, false);
            dho.IsServiceLine = EntityDLO.GetBooleanByte(record, retIndex++, false);
            dho.IsTrfLoc = EntityDLO.GetBooleanByte(record, retIndex++, false);
        }

        protected override TransientDHO CreateDHO()
        {
            return new InvtTransRawDataDHO();
        }
    }
}

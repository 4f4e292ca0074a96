using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data layer atomic object to load the raw data from the db for
    /// the VCSales tables
    /// </summary>
    public class VCSalesRawDataDLO : InvtSalesRawDataDLO
    {
        /// <summary>
        /// Loads sales lines for customers or purchase lines for vendors.
        /// </summary>
        public VCSalesRawDataDLO()
        {
        }


        /// <summary>
        /// Load InvtSalesRawDataDHO objects from the database for a particular customer/vendor and
        /// onto the filtering information
        /// </summary>
        /// <param name="operation">The db operation object</param>
        /// <param name="vencusIds">The array of vendor ids (purch) or customer ids (Sales) to match</param>
        /// <param name="inventoryIds">The array of inventory ids to match</param>
        /// <param name="locationIds">The array of locations to match</param>
        /// <param name="filterCriteria">The users filter criteria</param>
        /// <param name="useMarkUp">True to use markup in margin percentage calcs, false to use sales price</param>
        /// <param name="includeNonInvt">True to include lines with no items</param>
        /// <param name="isARRpt">True to generate AR sales report, false to generate AP purchases report</param>
        /// <param name="start">First date in range</param>
        /// <param name="end">Last date in range</param>
        /// <param name="hasDesc">True to use description from the table, false to use the description from the Journal type</param>
        /// <returns>List of raw data for reporting</returns>
        public List<TransientDHO> Load(DbOperationContext operation,
            IList vencusIds, IList inventoryIds, IList locationIds,
            IBasicList filterCriteria, bool useMarkUp, bool includeNonInvt, bool isARRpt,
                DateTime? start, DateTime? end, bool hasDesc)
        {
            List<IT_JOURTYPES> jourTypes = new List<IT_JOURTYPES>();
            // AR reports use invoices; AP reports use receipts plus goods orders and internal
            // invoices.
            jourTypes.Add(isARRpt ? IT_JOURTYPES.INVOICE : IT_JOURTYPES.RECEIPT);

            if( ! isARRpt)
            {
                jourTypes.Add(IT_JOURTYPES.GOODS_ORDER);
                jourTypes.Add(IT_JOURTYPES.INTERNAL_INVOICE);
            }
            string sql = ITJourUtil.BuildITJourTypeSelect(jourTypes);

            // Next filter on vencus ids
            string whereSql = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRec.lVenCusId", vencusIds);
            string AndSql = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            sql = sql + AndSql + whereSql;

            // Now filter on inventory ids
            string whereSQL1 = "";
            // Throws if inventoryIds is null, unlike the location list; an empty list adds no item
            // filter.
            if(inventoryIds.Count > 0)
            {
                whereSQL1 = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRLine.lInventId", inventoryIds);
            }
            if (includeNonInvt)
            {
                if (whereSQL1 != "")
                    whereSQL1 += DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");
                // Lines with an item id of zero or less have no inventory item; they are ORed with
                // the item list and wrapped in parentheses so the OR stays inside this AND term.
                whereSQL1 += "(tITRLine.lInventId <= 0)";
                whereSQL1 = "(" + whereSQL1 + ")";
            }
            if (whereSQL1 != "")
                sql = sql + AndSql + whereSQL1;


            // Now filter on locations
            string locSQL;
            if (locationIds != null)     // null means get all locations
            {
                locSQL = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRec.lInvLocId", locationIds);
                sql = sql + AndSql + locSQL;
            }

            // Last check the filter criteria collection and add the where clause for it if necessary
            string margin = DALResourceManager.GetSQLString("sbl_sql", "SBL_RPTFLTR_INVSALE_MARKUP");
            string filterSQL;
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                filterSQL = Simply.DataAccess.Reports.SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
                sql += SetMarginValueForSortFilter(filterSQL, margin, useMarkUp);
            }

                       
            // Check date ranges
            string dateSql = SimplyDLOUtilities.CreateDateRangeString("tITRec.dtJournal", start, end);
            sql = sql + AndSql + dateSql;

            string query = string.Empty;
            // The purchase query is used only for AP reports without a table description; every
            // other case uses the combined customer/vendor sales query.
            if (!isARRpt && !hasDesc)
            {
                query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_VENDPURCH");
            }
            else
            {
                query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_VENDCUSTSALES");
            }
            // Slot 0 picks the customer or vendor table and slot 1 takes the conditions.
            query = string.Format(query, isARRpt ? "tCustomr" : "tVendor", sql);
            return base.LoadRange(query, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            base.FillDHOFromReader(record, baseDHO);
            
            //This is a hack but was the easiest/quickest way to get the 
            // (nJournal,sSource1) fields fitted in without modifying the
            // query.
            int columnID = record.FieldCount - 15;
            int nJournal = 0;
            nJournal = EntityDLO.GetInt16(record, columnID, 0);
            columnID += 12; //due to variable lenght of query in middle, index from the end
            VCSalesRawDataDHO dho = (VCSalesRawDataDHO)baseDHO;

            dho.Freight = EntityDLO.GetDouble(record, columnID++, 0.0);
            dho.Source = EntityDLO.GetString(record, columnID++);

            // For goods orders, sSource1 is replaced by the last column of the row.
            if (nJournal == (int)IT_JOURTYPES.GOODS_ORDER)
            {
                dho.sSource1 = EntityDLO.GetString(record, record.FieldCount - 1);
            }
        }

        protected override TransientDHO CreateDHO()
        {
            return new VCSalesRawDataDHO();
        }
    }
}

/*
 * Builds SQL for the inventory synopsis report from stored query templates, runs it with the base
 * LoadRange, and maps result rows into InvtSynopRptDataDHO objects. Load and LoadWithLocations
 * each fetch a template by resource key, build a where clause from inventory ids, optional
 * location ids and optional report filter criteria, and drop the pieces into the template's
 * numbered placeholders with string.Format. FillDHOFromReader reads columns by ordinal position,
 * so whichever template is used must return its columns in exactly the order read there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess
{
	/// <summary>
    /// Data Layer Object Used for loading the List of InvtSynopRptDataDHO's used
    /// for the Inventory Synopsis Report.
	/// </summary>
    public class InvtSynopRptDataDLO : TransientDLO
	{
		/// <summary>
        /// Default Constructor -- needed for Reflection Framework.
		/// </summary>
        public InvtSynopRptDataDLO()
		{
		}

        /// <summary>
        /// Loads a list of InvtSynopRptDataDHO's based on the supplied criteria.
		/// </summary>
		/// <param name="operation">the DbOperationContext.</param>
        /// <param name="inventoryIds">list of inventory ids which to get Inventory Synopsis data for.</param>
        /// <param name="locationIds">location ids which to report on.</param>
        /// <param name="filterCriteria">the filter criteria specified in the report designer.</param>
        /// <param name="homeCurrId">the home currency id.</param>
		/// <returns>the list of InvtSynopRptDataDHO's based on the supplied criteria.</returns>
        public List<TransientDHO> Load(DbOperationContext operation, IList inventoryIds, IList locationIds, IBasicList filterCriteria,
				int homeCurrId)
		{
            // A null or empty id list returns an empty list at once, so the database is never
            // queried with an empty id clause.
            if (inventoryIds == null || inventoryIds.Count == 0)
            {
                return new List<TransientDHO>();
            }

            string sQry = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVENTORYSYNOP");

            string sWhereClause = "";

            // The id clause is written against the alias Query1.lInventId, so the template must
            // expose a derived table named Query1 with that column.
            sWhereClause = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInventId",inventoryIds);
            string sFilter = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            string newSWhereClause = sWhereClause;

            string sWhereClauseLoc = "";
            // sWhereClauseLoc will only be a non-empty string when location ids are supplied.
            if (locationIds != null)
            {
                // The location clause is prefixed with the AND connector so the template can place
                // it directly after its own conditions; when locationIds is null the placeholder
                // receives an empty string.
                sWhereClauseLoc = SimplyDLOUtilities.CreateWhereClauseByIDList("tInvByLn.lInvLocId", locationIds);
                sWhereClauseLoc = sFilter + sWhereClauseLoc;
            }

            String sFilterClause = "";

            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                // BuildFilterString is only called when there is at least one criterion; otherwise
                // sFilterClause stays empty.
                sFilterClause = SortFilterSQLBuilder.BuildFilterString(filterCriteria,false);
            }

            if (sFilterClause != "")
            {
                // The filter string is appended straight after the id clause, with no connector
                // added here.
                newSWhereClause += sFilterClause;
            }
           
            // Placeholders are {0} home currency id, {1} location clause and {2} id plus filter
            // clause; for example, with locationIds null, {1} becomes an empty string and only
            // items are restricted.
            sQry = string.Format(sQry, homeCurrId, sWhereClauseLoc, newSWhereClause);

            return base.LoadRange(sQry, operation);
        }

		public List<TransientDHO> LoadWithLocations(DbOperationContext operation,
            IList inventoryIds, IList locationIds, IBasicList filterCriteria, bool limitItems)
		{
			// Same early exit as Load: no inventory ids means no query and an empty result.
			if(inventoryIds == null || inventoryIds.Count == 0)
			{
				return new List<TransientDHO>();
			}

			string sQry = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVENTORYSYNOP_WITHLOC");

			string whereClause = "";

            string sFilterClass = "";
            // With limitItems true the fragment adds tInvByLn to the FROM list and joins it to
            // tInvent and tInvLoc, so only items that have a location row are returned; with false
            // only the tInvent to tInvPrc join is applied.
            if (limitItems)
            {
                // The leading comma makes this fragment continue a FROM list before it opens the
                // WHERE, so the template must put {0} right after its table list.
                sFilterClass = ", tInvByLn WHERE tInvent.lId = tInvByLn.lInventId AND tInvent.lId = tInvPrc.lInventId"
                        + " AND tInvByLn.lInvLocId = tInvLoc.lId";
            }
            else
            {
                sFilterClass = " WHERE tInvent.lId = tInvPrc.lInventId";
            }


            whereClause = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInventId", inventoryIds);
			string filterAnd = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
			string newWhereClause = whereClause;

			string sWhereClauseLoc = "";
            if (locationIds != null)
            {
                // Unlike Load, locations here are filtered on Query1.lInvLocId inside the main
                // where clause, joined with the AND connector.
                sWhereClauseLoc = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInvLocId", locationIds);
                newWhereClause = newWhereClause + filterAnd + sWhereClauseLoc;
            }
		
			String sFilterClause = "";

			if (filterCriteria != null && filterCriteria.Count > 0)
			{
				sFilterClause = SortFilterSQLBuilder.BuildFilterString(filterCriteria,false);
			}

			if (sFilterClause != "")
			{
				newWhereClause += sFilterClause;
			}
			
			// {0} receives the FROM and WHERE fragment chosen above, {1} the combined id, location
			// and filter clause.
			sQry = string.Format(sQry, sFilterClass, newWhereClause);

			return base.LoadRange(sQry, operation);
		}

		/// <summary>
		/// Method which takes an IDataRow from the database and fills the 
		/// DHO holder object coresponding to the DLO.
		/// </summary>
		/// <param name="record"></param>
		/// <param name="baseDHO"></param>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Each read advances i by one, so inserting or removing a column in the templates
			// shifts every read after it.
			int i = 0;
			InvtSynopRptDataDHO invtSynopData = (InvtSynopRptDataDHO)baseDHO;

			invtSynopData.lInventId = EntityDLO.GetInt32(record, i++,0);
			invtSynopData.sPartCode = EntityDLO.GetString(record, i++, string.Empty);
			invtSynopData.sName = EntityDLO.GetString(record, i++, string.Empty);
			invtSynopData.sNameF = EntityDLO.GetString(record, i++, string.Empty);

            invtSynopData.bSellAsStk = EntityDLO.GetBooleanByte(record, i++,false);
            invtSynopData.bBuyAsStk = EntityDLO.GetBooleanByte(record, i++, false);
            invtSynopData.bSellToStk = EntityDLO.GetBooleanByte(record, i++, false);
            invtSynopData.bBuyToStk = EntityDLO.GetBooleanByte(record, i++, false);
            invtSynopData.sSellUnit = EntityDLO.GetString(record, i++, string.Empty);
            invtSynopData.sBuyUnit = EntityDLO.GetString(record, i++, string.Empty);
            invtSynopData.sStockUnit = EntityDLO.GetString(record, i++, string.Empty);
            invtSynopData.sSellUnitF = EntityDLO.GetString(record, i++, string.Empty);
            invtSynopData.sBuyUnitF = EntityDLO.GetString(record, i++, string.Empty);
            invtSynopData.sStockUntF = EntityDLO.GetString(record, i++, string.Empty);
            invtSynopData.dSellRel = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dBuyRel = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.bService = EntityDLO.GetBooleanByte(record, i++, false);
            invtSynopData.dSumInStock = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumCostStk = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumOrderPt = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumLastCost = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumQtyOnOrd = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumLastPPrce = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumQOnSalOrd = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumHInStock = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.dSumHCostStk = EntityDLO.GetDouble(record, i++, 0d);
            // nSumCount and lInvLocId use the GetInt32 overload without a default value, unlike
            // the other reads in this method.
            invtSynopData.nSumCount = EntityDLO.GetInt32(record, i++);
			invtSynopData.dPrice = EntityDLO.GetDouble(record, i++, 0d);
            invtSynopData.lInvLocId = EntityDLO.GetInt32(record, i++);
            invtSynopData.sGroupCode = EntityDLO.GetString(record, i++, string.Empty);
		}
	
		/// <summary>
		/// Template method that creates the data holder object for the DLO.
		/// </summary>
		/// <returns>the data holder object for the DLO.</returns>
		protected override TransientDHO CreateDHO()
		{
			return new InvtSynopRptDataDHO();
		}
	}
} 

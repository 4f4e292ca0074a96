/*
 * Builds the SQL for InvtStatRptData rows and loads them into InvtStatRptDataDHO holders. Both
 * public methods return an empty list when no inventory ids are given; otherwise they take a
 * template from the NET_sbl_sql resources, build an id clause on Query1.lInventId, add an optional
 * location clause and optional report filter text, format the pieces into the template's
 * placeholders 0 and 1, and pass the result to LoadRange. Load gives the location clause its own
 * placeholder, while LoadWithLocations ANDs it into the main filter and uses placeholder 0 for a
 * join keyword. FillDHOFromReader copies each record by column position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Layer for InvtStatRptData
    /// </summary>
    public class InvtStatRptDataDLO : TransientDLO
    {
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public InvtStatRptDataDLO()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This is the Load method for the  InvtStatRptData class. It provides
        /// what is required to load one or more instances of InvtStatRptData.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, System.Collections.IList inventoryIds, System.Collections.IList locationIds, IBasicList filterCriteria)
        {
            // A null or empty id list returns a new empty list before any resource lookup or
            // query, so callers get an empty list, not null.
            if (inventoryIds == null || inventoryIds.Count == 0) return new List<TransientDHO>();
            string idWithNull = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVENTORYSTAT");

            // build the where clause to limit results based on inventory.

            string idList = "";
            idList = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInventId", inventoryIds);

            // The AND connector comes from the sbl_filter resources and is used only in front of
            // the location clause.
            string andClause = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");

            string projFilter = idList;

            // String for location code to include. 
            string locationFilter = "";
            string locationList;
            // Only null skips the location clause, leaving placeholder 0 as an empty string; a
            // non-null but empty list still goes through CreateWhereClauseByIDList.
            if (locationIds != null)
            {
                locationList = SimplyDLOUtilities.CreateWhereClauseByIDList("tInvExt.lInvLocId", locationIds);
                locationFilter = andClause + locationList;
            }

            string filteritem = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                // The report filter text is appended straight after the id clause; no AND is
                // inserted here, so the builder's output is used as it stands.
                filteritem = Reports.SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }
            // Skips appending when the builder produced empty text; a null result would pass this
            // test, and appending null to a string adds nothing.
            if (filteritem != "")
            {
                projFilter += filteritem;
            }
            // Placeholder 0 gets the location clause or empty text and placeholder 1 the id clause
            // plus filters; String.Format parses braces only in the template, not in these
            // argument strings.
            string criteria = String.Format(idWithNull, locationFilter, projFilter);

            return LoadRange(criteria, operation);
        }

        /// <summary>
        /// This is the Load method for the  InvtStatRptData class. It provides
        /// what is required to load one or more instances of InvtStatRptData.
        /// </summary>
        public List<TransientDHO> LoadWithLocations(DbOperationContext operation, System.Collections.IList inventoryIds, System.Collections.IList locationIds, IBasicList filterCriteria, bool limitItems)
        {
            if (inventoryIds == null || inventoryIds.Count == 0) return new List<TransientDHO>();
            string idWithNull = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVENTORYSTAT_WITHLOC");

            // build the where clause to limit results based on inventory.
            string joinType = "";
            // limitItems true leaves the keyword empty; false inserts ' LEFT ' with a space on
            // each side so it fits between the surrounding words of the template.
            if (!limitItems) joinType = " LEFT ";
            string idList = "";
            idList = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInventId", inventoryIds);

            string andClause = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");

            string projFilter = idList;

            // String for location code to include. 
            string locationFilter = "";
            string locationList;
            if (locationIds != null)
            {
                // Unlike Load, the location clause uses Query1.lInvLocId and is ANDed onto
                // projFilter, since placeholder 0 here carries the join keyword.
                locationList = SimplyDLOUtilities.CreateWhereClauseByIDList("Query1.lInvLocId", locationIds);
                projFilter = projFilter + andClause + locationList;
            }

            string filteritem = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                filteritem = Reports.SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }
            if (filteritem != "")
            {
                projFilter += filteritem;
            }
            // Example: limitItems false, a location list and no filter criteria give placeholder 0
            // ' LEFT ' and placeholder 1 the inventory clause, the AND text and the location
            // clause, in that order.
            string criteria = String.Format(idWithNull, joinType, projFilter);

            return LoadRange(criteria, operation);
        }
        #endregion

        #region Abstract Method Implementations

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Ordinal counter: the 32 reads use ordinals 0 to 31 in the DHO's property order, and
            // this one method serves both load methods, so both templates must return columns in
            // exactly this sequence.
            int inc = 0;

            InvtStatRptDataDHO theDHO = (InvtStatRptDataDHO)baseDHO;

            theDHO.lInventId = EntityDLO.GetInt32(record, inc++, 0);
            theDHO.sPartCode = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sName = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sNameF = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.bSellAsStk = EntityDLO.GetBooleanByte(record, inc++, false);
            theDHO.bBuyAsStk = EntityDLO.GetBooleanByte(record, inc++, false);
            theDHO.bSellToStk = EntityDLO.GetBooleanByte(record, inc++, false);
            theDHO.bBuyToStk = EntityDLO.GetBooleanByte(record, inc++, false);
            theDHO.sSellUnit = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sBuyUnit = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sStockUnit = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sSellUnitF = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sBuyUnitF = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.sStockUntF = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.dSellRel = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dBuyRel = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.bService = EntityDLO.GetBooleanByte(record, inc++, false);
            // Set through GetNullableDateTime with no default, so the property takes whatever that
            // read returns, null included.
            theDHO.dtMaxLastSold = EntityDLO.GetNullableDateTime(record, inc++);
            theDHO.dSumValAtFStr = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumValAtClr = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumQtyAtFStr = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumQtyAtClr = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumYTDAmtSld = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumPrAmtSld = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumYTDUntSld = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumPrUntSld = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumYTDCOGS = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dSumPriorCOGS = EntityDLO.GetDouble(record, inc++, 0.0);
            // These three reads use the GetInt32 overload without a default; the first two int
            // results widen to the Int64 count properties.
            theDHO.lSumYTDNumTx = EntityDLO.GetInt32(record, inc++);
            theDHO.lSumPrNumTx = EntityDLO.GetInt32(record, inc++);
            theDHO.lInvLocId = EntityDLO.GetInt32(record, inc++);
            theDHO.sGrpCode = EntityDLO.GetString(record, inc++, string.Empty);

        }
        protected override TransientDHO CreateDHO()
        {
            return new InvtStatRptDataDHO();
        }
        #endregion
    }
}

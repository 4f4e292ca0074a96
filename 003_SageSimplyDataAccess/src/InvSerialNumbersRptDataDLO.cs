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
	/// Data Layer Object Used for loading the List of InvSerialNumbersRptDataDHO's used
	/// for the Inventory Detailed Synopsis Report.
	/// </summary>
	public class InvSerialNumbersRptDataDLO : TransientDLO
	{
		/// <summary>
		/// Default Constructor -- needed for Reflection Framework.
		/// </summary>
		public InvSerialNumbersRptDataDLO()
		{
		}

		/// <summary>
		/// Loads a list of InvSerialNumbersRptDataDHO's based on the supplied criteria.
		/// </summary>
		/// <param name="operation">the DbOperationContext.</param>
		/// <param name="inventoryIds">list of inventory ids which to get serial number data for.</param>
		/// <param name="sortCriteria">the sort criteria specified in the report designer.</param>
        /// <param name="filterCriteria">the filter criteria specified in the report designer.</param>
        /// <param name="start">the lower bound of the date range.</param>
        /// <param name="end">the upper bound of the date range.</param>
		/// <returns>the list of InvSerialNumbersRptDataDHO's based on the supplied criteria.</returns>
        public List<TransientDHO> Load(DbOperationContext operation, IList inventoryIds, IBasicList sortCriteria,
            IBasicList filterCriteria, DateTime? start, DateTime? end)
		{
            // The item id list is turned into a condition on tInvent.lId that every branch of the
            // query shares.
            string filterClause = SimplyDLOUtilities.CreateWhereClauseByIDList("tInvent.lId",inventoryIds);
            string filterAnd = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");

            // Rows with an empty serial number are always left out, whatever other filters apply.
            string whereClause = "tInvSNum.sSerialNum <> ''";
            // This stays true unless a filter with ID 3 or 4 carries a non-empty value; while it
            // is true, the available-units query is appended below.
            bool nullRanges = true;
            string sfFilter = "";
            // The shared where clause is copied before the date range is added, so the
            // available-units branch is not limited to journal dates.
            whereClause += filterAnd + filterClause;
            string whereClauseAvail = whereClause;
            
            //if the filterCriteria is not null, we have to mangle the where clause
            //that we build below.
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                // The designer filter text is kept separately so it can also be appended to the
                // available-units clause.
                sfFilter = SortFilterSQLBuilder.BuildFilterString(filterCriteria,false);

                //build the filter criteria by resorting to the builder classes.
                //we then append it to the existing filter one.
                whereClause +=  sfFilter;

                foreach (IFilterCriteria ifc in filterCriteria)
                {
                    // Filters 3 and 4 are treated as range bounds; an empty value leaves the range
                    // open, and any non-empty value turns off the available-units union.
                    if (ifc.ID == 3 || ifc.ID == 4)
                    {
                        if (!ifc.Value.Equals(""))
                            nullRanges = false;
                    }
                }
            }

            // The date range applies only to the transaction query through tITRec.dtJournal.
            string sDateRange = SimplyDLOUtilities.CreateDateRangeString("tITRec.dtJournal", start, end);

            // The date condition is wrapped in parentheses so its inner conditions stay grouped
            // when it is joined with AND.
            whereClause += filterAnd + "(" + sDateRange + ") ";

            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                // The sort string is built here, but the result is not used in the query below.
                string sortClause = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string sQry = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSNUM_REP_TRANS");
            // The query template takes a single placeholder, which is filled with the full where
            // clause including the date range.
            sQry = string.Format(sQry, whereClause );

            if (nullRanges)
            {
                // The available-units clause has the item filter and designer filter but no date
                // range, followed by AND and the status test.
                whereClauseAvail = whereClauseAvail + sfFilter + filterAnd;
                // Status 0 selects the serial numbers counted as available units.
                whereClauseAvail += " tInvSNum.nStatus = 0 ";
                string sQryUnion = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSNUM_REP_AVAILUNITS");
                // This template takes two placeholders: the available-units clause and the full
                // transaction where clause.
                sQryUnion = string.Format(sQryUnion, whereClauseAvail, whereClause);
                sQry += sQryUnion;
            }

            // The records come back in column order and are read by FillDHOFromReader below.
            return base.LoadRange(sQry, operation);
		}

		/// <summary>
		/// Method which takes an IDataRow from the database and fills the 
		/// D0 holder object coresponding to the DLO.
		/// </summary>
		/// <param name="record"></param>
		/// <param name="baseDHO"></param>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// The columns are read by position, so the order of the assignments below must match
			// the select list in both the transaction and the available-units queries.
			int i = 0;
			InvSerialNumbersRptDataDHO invSNumData = (InvSerialNumbersRptDataDHO)baseDHO;

			invSNumData.lInventId = EntityDLO.GetInt32(record, i++,0);
			invSNumData.sPartCode = EntityDLO.GetString(record, i++, string.Empty);
			invSNumData.sName = EntityDLO.GetString(record, i++, string.Empty);
			invSNumData.sNameF = EntityDLO.GetString(record, i++, string.Empty);

			invSNumData.lId = EntityDLO.GetInt32(record, i++, 0);
			invSNumData.sSerialNum = EntityDLO.GetString(record, i++, string.Empty);
			invSNumData.sLocCode = EntityDLO.GetString(record, i++, string.Empty);
			invSNumData.nStatus = EntityDLO.GetInt16(record, i++, 0);
			invSNumData.nITJour = EntityDLO.GetInt16(record, i++, 0);
			invSNumData.szSource = EntityDLO.GetString(record, i++, string.Empty);
			invSNumData.bTrfLoc = EntityDLO.GetBooleanByte(record, i++, false);
			// The entry date stays null when the column is null, and is not replaced by a default
			// value.
			invSNumData.dtEntDate = EntityDLO.GetNullableDateTime(record, i++);
			invSNumData.lITRecID = EntityDLO.GetInt32(record, i++, 0);
			invSNumData.lJourId = EntityDLO.GetInt32(record, i++, 0);
		}
	
		/// <summary>
		/// Template method that creates the data holder object for the DLO.
		/// </summary>
		/// <returns>the data holder object for the DLO.</returns>
		protected override TransientDHO CreateDHO()
		{
			return new InvSerialNumbersRptDataDHO();
		}
	}
}

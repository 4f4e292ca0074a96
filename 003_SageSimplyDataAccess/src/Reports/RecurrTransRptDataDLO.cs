/*
 * Builds and runs the recurring-entries report query. Load turns a collection of WHERE fragments,
 * optional sort and filter criteria and several flags into SQL fragments, formats them into one
 * resource template and passes the text to LoadRange. FillDHOFromReader then copies each result
 * column by position onto the RecurrTransRptDataDHO that CreateDHO supplies. The template's SELECT
 * order and the reader's order must therefore stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Summary description for RecurrTransRptDataDLO.
    /// </summary>
    public class RecurrTransRptDataDLO : TransientDLO
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public RecurrTransRptDataDLO()
        {
            
        }
        #endregion
        /// <summary>
        /// Formatted into the template by position: the joined WHERE fragments go to {0}, the
        /// random and due-date conditions to {1}, the filter to {2} and the sort to {3}.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, IBasicList coll, bool limitDate, DateTime? dueDate, bool inclRand,bool groupByTrans, int randRcFreqType, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Build WHERE clause adding where conditions for each of the collection.
            string sqlWhere = "";
            // i marks the first element, so the separator goes only between fragments: A, B and C
            // give A, separator, B, separator, C. An empty collection leaves sqlWhere empty. The
            // foreach casts each item to string, so a non-string item throws.
            int i = 0;
            foreach (string sqlWhereElem in coll)
            {
                if (i == 0)
                    sqlWhere = sqlWhereElem;
                else
                    sqlWhere = sqlWhere + DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_UNIONALL") + sqlWhereElem;
                i++;
            }

            string sqlOrderBy = "";
            // Sort and filter stay empty when their criteria are null or empty.
            if (sortCriteria != null && sortCriteria.Count > 0)
                sqlOrderBy = SortFilterSQLBuilder.BuildSortString(sortCriteria);

            string sqlFilter = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
                sqlFilter = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);

            // Conditions are appended in a fixed order: first the random-type exclusion, used only
            // when inclRand is false, then the due-date limit; with neither flag set sqlCond stays
            // empty.
            string  sqlCond = "";
            //Exclude random type from the results
            if (!inclRand)
                 sqlCond += string.Format(DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_RCEXCLUDERAND"), randRcFreqType);
            //Filter by next due date
            if (limitDate)
            {
                //include/exclude transactions with end date but no instances in range
                string sqlCond2 = "";
                // endDate is used only here, so it matters only when both limitDate and inclRand
                // are true; otherwise the limit's second placeholder gets an empty string.
                if (inclRand) //inclRand indicates inclusion of random entries
                    sqlCond2 = string.Format(DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_RCINCLUDERAND"), DALResourceManager.GetSQLString("sbl_filter","SBL_RPTFLTR_RECURENTRIES_DUEDATE"), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
              sqlCond +=  string.Format(DALResourceManager.GetSQLString("sbl_filter","SBL_FILTER_RCLIMITDATE"), SimplyDLOUtilities.ConvertDateToSQLStr(dueDate),sqlCond2);
            }
            //add Type column to back end of order by to ensure transaction groups
            //are returned in the correct order even if the group/next due date/name are identical
            if (groupByTrans)
            {
                string strOrderClause = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSORTDEF_ORDERBY");
                // Only the first occurrence gets the Type column and a comma inserted directly
                // after it, so a sort of K + " Name" becomes K + Type + "," + " Name". With no
                // sort criteria sqlOrderBy is empty, the search fails and nothing is added.
                if (sqlOrderBy.IndexOf(strOrderClause) != -1)
                    sqlOrderBy = sqlOrderBy.Insert(sqlOrderBy.IndexOf(strOrderClause) + strOrderClause.Length, DALResourceManager.GetSQLString("sbl_filter","SBL_RPTFLTR_RECURENTRIES_TYPE") + ",");
            }

            string sql = DALResourceManager.GetSQLString("sbl_sql","SBL_SQLSELECT_RECURRINGENTRIES_RCHDRORDFLTR");
            sql = string.Format(sql, sqlWhere, sqlCond,sqlFilter,sqlOrderBy);


            //Finally execute the query
            return LoadRange(sql, operation);
        }


        #region TransientDLO abstract implementation
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int ordinal = 0;  // must be the same order as the LOAD_RANGE_SQL. 
            RecurrTransRptDataDHO dho = (RecurrTransRptDataDHO)baseDHO;  

            // Each read advances ordinal by one, so adding or moving a line shifts every later
            // column; only RCType and sRCName are trimmed.
            dho.RCType = GetString(record, ordinal++, string.Empty).Trim();
            dho.JourNum = GetInt32(record, ordinal++);
            dho.lId = GetInt32(record, ordinal++);
            dho.dtNextDue = GetNullableDateTime(record, ordinal++);
            dho.dtASDate = GetNullableDateTime(record, ordinal++);
            dho.tmASTime = GetNullableDateTime(record, ordinal++);
            dho.sASUserId = GetString(record, ordinal++, string.Empty);
            dho.sASOrgId = GetString(record, ordinal++, string.Empty);
            dho.sRCName = GetString(record, ordinal++, string.Empty).Trim();
            dho.dtLastPost = GetNullableDateTime(record, ordinal++);
            dho.bEndMonth = GetBooleanByte(record, ordinal++);
            dho.nFrequency = GetInt16(record, ordinal++);

        }

        /// <summary>
        /// Supplies the type that FillDHOFromReader casts to; any other type would make that cast
        /// throw InvalidCastException.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new RecurrTransRptDataDHO();
        }
        #endregion
    }
}

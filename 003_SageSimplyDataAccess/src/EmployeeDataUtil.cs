/*
 * Builds SQL WHERE text for employee payroll detail. It combines a list of employee ids on
 * tPyDet.lEmpId with a date range formatted from a SQL resource, joined by the AND connector that
 * another resource supplies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    //handy methods
    internal static class EmployeeDataUtil
    {
        internal static string CreateWhereClause(IList empIDs, DateTime? start, DateTime? end)
        {
            // The column expression given to the id-list helper, which builds the id condition
            // from it and empIDs.
            string empIdSql = "(tPyDet.lEmpId)";

            string empIdClause = SimplyDLOUtilities.CreateWhereClauseByIDList(empIdSql, empIDs);

            CreateDateRangeClause(start, end);

            // The parts are joined in a fixed order: id clause, AND connector, date clause. No
            // spaces are added here, so each resource piece must carry its own.
            string combinedSql = empIdClause + DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND") + CreateDateRangeClause(start, end);

            return combinedSql;
        }

        internal static string CreateDateRangeClause(DateTime? start, DateTime? end)
        {
            string dateRangeSourceString = DALResourceManager.GetSQLString("NET_sbl_sql", "EMPPAYDETSRC_WHERE");
            // The resource's {0} receives the converted start date and {1} the converted end date.
            string result = string.Format(dateRangeSourceString, SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end));
            return result;
        }
    }
}

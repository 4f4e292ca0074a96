/*
 * Holds project data access. It deletes a project's budget rows for a year from two tables with
 * one shared SQL template, and chooses the name-lookup query by language.
 */
using System;
using System.Globalization;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Summary description for ProjectDataService.
    /// </summary>
    public class ProjectDataService : LedgerDataService
    {
        public ProjectDataService()
        {
        }


        /// <summary>
        /// Remove a project all budget quarter whole from tProjBgtByAcct and tBgt
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="year"></param>
        public static void RemoveAllBdgtProjWhole(int projId, int year)
        {
            // Both table names come from the dbtable section, so the same delete template can
            // target either table through placeholder {0}.
            string tbgt = DALResourceManager.GetSQLString("dbtable", "SBL_TBL_PROJECTBDGT");
            string tprojbgtbyact = DALResourceManager.GetSQLString("dbtable", "SBL_TBL_PROJBGTBYACCT");

            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDEL_PROJBGT");
            // Placeholders are {0} = table, {1} = project id and {2} = year. The by-account table
            // is handled first.
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, new object[] { tprojbgtbyact, projId, year });
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);
            // The template is fetched again because the previous Format replaced queryString, so
            // its placeholders are gone.
            queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDEL_PROJBGT");
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, new object[] { tbgt, projId, year });
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);
        }

        #region Protected Methods 
        /// <summary>
        /// Get the query to find name No Case
        /// </summary>
        /// <returns></returns>
        protected override String GetFindNameNoCaseQuery(bool isEnglish)
        {
            // English keeps the base class's query. Any other language uses a project-specific
            // query from the NET_sbl_sql section.
            if (isEnglish)
            {
                return base.GetFindNameNoCaseQuery(isEnglish);
            }
            return DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_LEDGERBYNAME_PRJ_FR");
        }

        protected override string GetLedgerTableStringKey() { return "SBL_TBL_PROJECT"; }
        #endregion
    }
}

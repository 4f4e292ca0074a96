/*
 * Selects report group header rows for a single user. The user ID is the only value placed into
 * the named SQL string resource, as {0}.
 */
using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    /// Filters records in the JSSRptGroupHd table by a given user ID
    ///</summary>
    public class ReportGroupFilter : SimplyEntityFilter
    {
        private int m_userID;

        public ReportGroupFilter(int userID)
        {
            m_userID = userID;
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string selectString;

            selectString = DALResourceManager.GetSQLString("NET_sbl_sql", "SQLSELECT_INITRPTGROUPITEMS");
            selectString = string.Format(CultureInfo.InvariantCulture, selectString, m_userID);

            return selectString;
        }


    }
}

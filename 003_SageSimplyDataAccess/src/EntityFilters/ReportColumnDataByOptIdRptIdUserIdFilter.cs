/*
 * Selects report column rows for one report, one report option set and one user by filling a named
 * SQL string resource.
 */
using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{

    ///<summary>
    /// Filters records in the JSSRPTOPTCOL table by a given report option ID and report ID 
    ///</summary>
    public class ReportColumnDataByOptIdRptIdUserIdFilter : SimplyEntityFilter
    {
        private int m_reportOptionsID;
        private int m_reportID;
        private int m_userID;


        public ReportColumnDataByOptIdRptIdUserIdFilter(int reportOptionsID, int reportID,int userID)
        {
            m_reportOptionsID = reportOptionsID;
            m_reportID = reportID;
            m_userID = userID;
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string selectString;

            selectString = DALResourceManager.GetSQLString("NET_sbl_sql", "SQLSELECT_ByReportIDAndRptOptIDAndUserId");
            // The report ID fills {0} and the options ID fills {1}, the reverse of the
            // constructor's parameter order, so the template's placeholders must follow this
            // order.
            selectString = string.Format(CultureInfo.InvariantCulture, selectString, m_reportID, m_reportOptionsID,m_userID);

            return selectString;
        }
    }
}

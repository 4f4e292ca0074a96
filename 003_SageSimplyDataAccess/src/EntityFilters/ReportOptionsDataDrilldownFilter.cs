using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{

    /// <summary>
    /// Lookup a drill-down template
    /// </summary>
    public class ReportOptionsDataDrilldownFilter : SimplyEntityFilter
    {
        private int m_userID; 
        private int m_reportTypeID;
        
        /// <summary>
        /// Create filter to search for the drill-down template by user and report type
        /// </summary>
        public ReportOptionsDataDrilldownFilter(int userID, int reportTypeID)
        {
            m_userID = userID;
            m_reportTypeID = reportTypeID;
        }

        /// <summary>
        /// Creates the actual SQL where clause
        /// </summary>
        /// <param name="command">Command wrapper</param>
        /// <returns>SQL where clause text</returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_DRILLDOWN_TEMPLATE");
            // The template takes the user ID first and then the report type.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_userID, m_reportTypeID);

            return sql;
        }
    }
}

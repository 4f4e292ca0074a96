using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{

    /// <summary>
    /// Lookup a template name
    /// </summary>
    public class ReportOptionsDataByNameFilter : SimplyEntityFilter
    {
        private int m_userID;
        private string m_templateName;

        /// <summary>
        /// Create filter to search for template by name
        /// </summary>
        public ReportOptionsDataByNameFilter(int userID, string templateName)
        {
            m_userID = userID;
            m_templateName = templateName;
        }

        /// <summary>
        /// Creates the actual SQL where clause
        /// </summary>
        /// <param name="command">Command wrapper</param>
        /// <returns>SQL where clause text</returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RPTOPTIONSBYNAME");
            // The template name is escaped because it is placed directly into the SQL text.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_userID, SimplyDLOUtilities.EscapeStringForMySQL(m_templateName));

            return sql;
        }
    }
}

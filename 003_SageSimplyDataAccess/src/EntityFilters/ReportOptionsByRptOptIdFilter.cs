using System.Data;
using System.Globalization;


namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    ///Filters by report options id
    ///</summary>
    public class ReportOptionsByRptOptIdFilter : SimplyEntityFilter
    {
        private int m_reportOptionsID;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportOptionsByRptOptIdFilter"/> class.
        /// </summary>
        /// <param name="reportOptionsID">The report options ID.</param>
        public ReportOptionsByRptOptIdFilter(int reportOptionsID)
        {
            m_reportOptionsID = reportOptionsID;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string selectString;

            selectString = DALResourceManager.GetSQLString("NET_sbl_sql", "SQLSELECT_BYRPTOPTID");
            // Only the options ID is used, so every report sharing that options ID matches.
            selectString = string.Format(CultureInfo.InvariantCulture, selectString, m_reportOptionsID);

            return selectString;
        }
    }
}

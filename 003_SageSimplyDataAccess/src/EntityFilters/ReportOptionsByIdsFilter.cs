using System.Data;
using System.Globalization;


namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    ///Filters records in the ReportOptions table by the report ID and report options ID
    ///</summary>
    public class ReportOptionsByIdsFilter : SimplyEntityFilter
    {
        private int m_reportOptionsID;
        private int m_reportID;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportOptionsByIdsFilter"/> class.
        /// </summary>
        /// <param name="reportOptionsID">The report options ID.</param>
        /// <param name="reportID">The report ID.</param>
        public ReportOptionsByIdsFilter(int reportOptionsID, int reportID)
        {
            m_reportOptionsID = reportOptionsID;
            m_reportID = reportID;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string selectString;

            selectString = DALResourceManager.GetSQLString("NET_sbl_sql", "SQLSELECT_ByReportIDAndRptOptID");
            // The report ID goes in before the options ID, opposite to the constructor's order.
            selectString = string.Format(CultureInfo.InvariantCulture, selectString, m_reportID, m_reportOptionsID);

            return selectString;
        }
    }
}

using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    ///Filters records in the ReportOptions table by the user ID, report type and a flag to tell if it has been used last
    ///</summary>
    public class ReportOptionsDataByCriteriaFilter : SimplyEntityFilter
    {
        private int m_userID;
        private int m_reportTypeID;
        private bool m_isLastUsed;

        public ReportOptionsDataByCriteriaFilter(int userID, int reportTypeID, bool isLastUsed)
        {
            m_userID = userID;
            m_reportTypeID = reportTypeID;
            m_isLastUsed = isLastUsed;
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;

            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RPTOPTIONS");
            // A bool is formatted as "True" or "False", so the template has to accept that text.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_userID, m_reportTypeID, m_isLastUsed);

            return sql;
        }

    }
}

/*
 * Two filters on project budget detail rows, each filling a named SQL string resource with its
 * stored values in invariant culture. One matches by project, type and year; the other by project
 * and year only.
 */
using System.Data;
using System.Globalization;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    ///Filters records in the JSSPrjBgtDetail table by the prj number, type and at year 
    ///</summary>
    public class ProjectBudgetAmtByAcctFilter: SimplyEntityFilter
    {

        private int m_prjId;
        private int m_type;
        private int m_year;


        public ProjectBudgetAmtByAcctFilter(int prjId, int type, int year)
        {
            m_prjId = prjId;
            m_type = type;
            m_year = year;
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string selectString;

            selectString = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SBL_SQLSELECT_PRJBGTDETAIL");
            // Placeholders are filled in the order {0} project ID, {1} type, {2} year, which
            // follows the field order.
            selectString = string.Format(CultureInfo.InvariantCulture, selectString, m_prjId, m_type, m_year);

            return selectString;
        }
    }

    /// <summary>
    /// Filters records in the JSSPrjBgtDetail table by a given project ID and year
    /// </summary>
    public class ProjectBudgetAmtFilter : SimplyEntityFilter
    {
        private int m_prjId;
        private short m_year;

        public ProjectBudgetAmtFilter(int prjId, short year)
        {
            m_prjId = prjId;
            m_year = year;
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string selectString;

            selectString = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SBL_SQLSELECT_PRJBGTBYIDANDYR");
            // {0} takes the project ID and {1} the year. The year is held as a short, so values
            // above 32767 cannot be passed.
            selectString = string.Format(CultureInfo.InvariantCulture, selectString, m_prjId, m_year);

            return selectString;
        }
    }
}

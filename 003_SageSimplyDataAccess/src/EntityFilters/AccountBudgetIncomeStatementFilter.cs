namespace Sage.Simply.DataAccess.EntityFilters
{
    using Sage.Simply.DataAccess.Support;
    using System.Data;

    /// <summary>
    /// This filter returns the budgets that appear in an income statement
    /// </summary>
    public class AccountBudgetIncomeStatementFilter : SimplyEntityFilter
    {
        private bool m_includeDept;
        private int[] m_startAcctNums;
        private int[] m_endAcctNums;

        /// <summary>
        /// Create an income statement filter
        /// </summary>
        /// <param name="includeDept">Should we include the department budgets</param>
        /// <param name="startAcctNums">Start account numbers</param>
        /// <param name="endAcctNums">End account numbers</param>
        public AccountBudgetIncomeStatementFilter(bool includeDept, int[] startAcctNums, int[] endAcctNums)
        {
            m_includeDept = includeDept;
            m_startAcctNums = startAcctNums;
            m_endAcctNums = endAcctNums;
        }

        /// <summary>
        /// Builds one range test per start/end pair, ORed together, then optionally drops
        /// department budgets.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sqlToUse = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_IS_BUDGET_ACCOUNTNUMBER_RANGE");
            string filter = AcctNumUtil.GetAcctNumFilter(sqlToUse, m_startAcctNums, m_endAcctNums);
            if (!m_includeDept)
            {
                // The ranges are wrapped in parentheses, so with several ranges the AND binds
                // to all of them.
                filter = "(" + filter + ") AND " + DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_IS_BUDGET_NO_DEPARTMENT");
            }
            return filter;
        }
    }
}

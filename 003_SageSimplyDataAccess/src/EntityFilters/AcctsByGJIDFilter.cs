using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    ///Filters records in the JSSRCGJAcc table by the gltran 
    ///</summary>
    public class RcEntryGJAccountByGJIDFilter : SimplyEntityFilter
    {
        private int m_ID;


        public RcEntryGJAccountByGJIDFilter(int id)
        {
            m_ID = id;
        }

        /// <summary>
        /// Gets SQL Where Clause
        /// </summary>
        /// <param name="command"></param>
        /// <returns>SQL Statement</returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // The format "d" writes the integer's digits, with a leading minus sign for negatives.
            string filter = string.Format(CultureInfo.InvariantCulture, "lRCGenId = {0:d}", m_ID);

            return filter;
        }


    }

    ///<summary>
    ///Filters records in the JSSRCGJSourceLink table by the gltran and acct line number 
    ///</summary>
    public class RcEntryGJProjectByGJIDFilter : SimplyEntityFilter
    {
        private int m_ID;
        private int m_acctLineNum;


        public RcEntryGJProjectByGJIDFilter(int id, int acctLineNum)
        {
            m_ID = id;
            m_acctLineNum = acctLineNum;
        }

        /// <summary>
        /// Gets SQL Where Clause
        /// </summary>
        /// <param name="command"></param>
        /// <returns>SQL Statement</returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // The record ID and the account line must both match; the column names are literal in
            // this string.
            string filter = string.Format(CultureInfo.InvariantCulture, "lRCGenId = {0:d} AND nLineNumAc = {1:d}", m_ID, m_acctLineNum);

            return filter;
        }

    }

    ///<summary>
    /// Filters records in the JSSJEntProj table by a given journal entry number and account line 
    ///</summary>
    public class JEntProjLineFilter : SimplyEntityFilter
    {
        private int m_jourNum;
        private int m_acctLine;

        public JEntProjLineFilter(int jourNum, int acctLine)
        {
            m_jourNum = jourNum;
            m_acctLine = acctLine;
        }

        /// <summary>
        /// Creates the WHERE clause for this table.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;

            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JPROJECTBYID");
            // The template takes the journal number first and then the account line.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_jourNum, m_acctLine);
            
            return sql;
        }

    }
}

using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    ///Filters records in the JSSRCInvtAdjAcc table by the gltran 
    ///</summary>
    public class RcEntryInvtAdjAccountByIDFilter : SimplyEntityFilter
    {
        private int m_ID;


        public RcEntryInvtAdjAccountByIDFilter(int id)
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
            // The column name is literal here; only the record ID comes from the caller.
            string filter = string.Format(CultureInfo.InvariantCulture, 
            "lRCAdjId = {0:d}", m_ID);

            return filter;
        }


    }

    ///<summary>
    ///Filters records in the JSSRCInvtAdjSourceLink table by the gltran and acct line number 
    ///</summary>
    public class RcEntryInvtAdjProjectByIDFilter : SimplyEntityFilter
    {
        private int m_ID;
        private int m_acctLineNum;


        public RcEntryInvtAdjProjectByIDFilter(int id, int acctLineNum)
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
            // The record ID and the account line number must both match.
            string filter = string.Format(CultureInfo.InvariantCulture, 
                "lRCAdjId = {0:d} AND nLineNumAc = {1:d}", m_ID, m_acctLineNum);

            return filter;
        }

    }
}

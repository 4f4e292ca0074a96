/*
 * Fills the FILTER_BYITRECIDANDLINENUM template with the record ID as {0} and the line number as
 * {1}, both formatted with the invariant culture.
 */
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class ITRecLotByIdAndLineNumFilter : SimplyEntityFilter
    {
        int m_itRecID;
        short m_lineNum;

        public ITRecLotByIdAndLineNumFilter(int itRecID, short lineNum)
        {
            m_itRecID = itRecID;
            m_lineNum = lineNum;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_BYITRECIDANDLINENUM");
            return string.Format(CultureInfo.InvariantCulture, filter, m_itRecID, m_lineNum);
        }
    }
}

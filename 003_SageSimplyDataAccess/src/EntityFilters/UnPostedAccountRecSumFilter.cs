/*
 * Fills the {0} placeholder of the FILTER_UNPOSTEDBRSUM_BYACCTNUM template with the account number
 * given at construction, formatted with the invariant culture.
 */
using System.Globalization;
using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class UnPostedAccountRecSumFilter : SimplyEntityFilter
    {
        int m_acctNum;

        public UnPostedAccountRecSumFilter(int acctNum)
        {
            m_acctNum = acctNum;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_UNPOSTEDBRSUM_BYACCTNUM");
            return string.Format(CultureInfo.InvariantCulture, filter, m_acctNum);
        }
    }
}

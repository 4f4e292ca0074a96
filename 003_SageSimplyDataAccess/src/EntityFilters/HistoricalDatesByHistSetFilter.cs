/*
 * Fills the single {0} placeholder of the FILTER_tActHDat_nHistSet template with the set number
 * given at construction, formatted with the invariant culture so the digits do not depend on the
 * thread's culture.
 */
using System.Globalization;
using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class HistoricalDatesByHistSetFilter : SimplyEntityFilter
    {
        int m_histSet;

        public HistoricalDatesByHistSetFilter(int histSet)
        {
            m_histSet = histSet;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_tActHDat_nHistSet");
            return string.Format(CultureInfo.InvariantCulture, filter, m_histSet);
        }
    }
}

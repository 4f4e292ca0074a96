/*
 * Three filters that each look up one template and fill it with a record ID, and the first two
 * also with a line number. The ID always goes into {0} and the line number into {1}, so the
 * templates must use those positions.
 */
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class ITLookupLineProjectFilter : SimplyEntityFilter
    {
        int m_itRecID;
        short m_lineNum;

        public ITLookupLineProjectFilter(int itRecID, short lineNum)
        {
            m_itRecID = itRecID;
            m_lineNum = lineNum;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ITLULINEPROJ_BYIDANDLINENUM");
            return string.Format(CultureInfo.InvariantCulture, filter, m_itRecID, m_lineNum);
        }
    }

    /// <summary>
    /// Same shape as ITLookupLineProjectFilter; only the resource key differs.
    /// </summary>
    public class ITLookupLineTaxFilter : SimplyEntityFilter
    {
        int m_itRecID;
        short m_lineNum;

        public ITLookupLineTaxFilter(int itRecID, short lineNum)
        {
            m_itRecID = itRecID;
            m_lineNum = lineNum;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ITLULINETAX_BYIDANDLINENUM");
            return string.Format(CultureInfo.InvariantCulture, filter, m_itRecID, m_lineNum);
        }
    }

    /// <summary>
    /// Takes only the record ID, so its template may use {0} alone; a {1} in it would make
    /// string.Format throw FormatException.
    /// </summary>
    public class ITLookupTaxTotalFilter : SimplyEntityFilter
    {
        int m_itRecID;

        public ITLookupTaxTotalFilter(int itRecID)
        {
            m_itRecID = itRecID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ITLUTAXTOTAL_BYID");
            return string.Format(CultureInfo.InvariantCulture, filter, m_itRecID);
        }
    }
}

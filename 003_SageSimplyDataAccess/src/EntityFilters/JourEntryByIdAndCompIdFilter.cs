using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{

    ///<summary>
    /// Filters records in the JSS_JOURENTRY table by a given gl entry ID and comp ID 
    ///</summary>
    public class JourEntryByIdAndCompIdFilter : SimplyEntityFilter
    {
        
        private int m_jourNum;
        private int m_compID;

        public JourEntryByIdAndCompIdFilter(int jourNum, int compID)
        {
            m_compID = compID;
            m_jourNum = jourNum;
        }

        /// <summary>
        /// Both values are formatted into the SQL text with the invariant culture in
        /// journal-number, company-ID order.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;

            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTJOURIDCOMPID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_jourNum, m_compID);

            return sql;
        }

    }
}

/*
 * Two filters that each fill {0} of a NET_sbl_sql template with one ID given at construction: a
 * user ID for report access, or a user role ID, formatted with the invariant culture.
 */
using System.Globalization;
using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class UserRptAccessFilter : SimplyEntityFilter
    {
        int m_userId;

        public UserRptAccessFilter(int userId)
        {
            m_userId = userId;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLFILTER_USERRPT");
            return string.Format(CultureInfo.InvariantCulture, filter, m_userId);
        }
    }

    /// <summary>
    /// Same as UserRptAccessFilter, except that it uses the SBL_SQLFILTER_USERROLERPT template and
    /// is filled with the role ID.
    /// </summary>
    public class UserRoleRptAccessFilter : SimplyEntityFilter
    {
        int m_userRoleId;

        public UserRoleRptAccessFilter(int userRoleId)
        {
            m_userRoleId = userRoleId;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLFILTER_USERROLERPT");            
            return string.Format(CultureInfo.InvariantCulture, filter, m_userRoleId);
        }
    }

}

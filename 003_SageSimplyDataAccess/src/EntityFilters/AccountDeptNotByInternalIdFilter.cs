/*
 * Mirrors AccountDeptByInternalIdFilter but fills the SBL_SQLSELECT_DEPT_NOTIN_ACCT template, so
 * the same internal ID feeds the opposite clause.
 */
namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Globalization;
	using System.Data;
	
	public class AccountDeptNotByInternalIdFilter : SimplyEntityFilter
	{
		private int m_ID;
		
		public AccountDeptNotByInternalIdFilter(int internalID)
		{
			m_ID = internalID;
		}
	
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_DEPT_NOTIN_ACCT");
			// Formatting uses the invariant culture, so the locale does not change the ID text.
			return string.Format(CultureInfo.InvariantCulture, result, m_ID);
		}
    }
}

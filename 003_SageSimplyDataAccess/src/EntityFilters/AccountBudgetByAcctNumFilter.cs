/*
 * Builds a WHERE clause for account budget rows by putting one account number's ID into the
 * SBL_SQLSELECT_ACCTBGT_BYACCTNUM template.
 */
namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Globalization;
	using System.Data;
	
	using Sage.Simply.DataTypes;
	
	public class AccountBudgetByAcctNumFilter : SimplyEntityFilter
	{
		private IAcctNum m_acctNum;
		
		public AccountBudgetByAcctNumFilter(IAcctNum acctNum)
		{
			m_acctNum = acctNum;
		}
	
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ACCTBGT_BYACCTNUM");
			// The invariant culture keeps the ID's formatting independent of the user's locale.
			return string.Format(CultureInfo.InvariantCulture, result, m_acctNum.AcctNumAsID);
		}
    }
}

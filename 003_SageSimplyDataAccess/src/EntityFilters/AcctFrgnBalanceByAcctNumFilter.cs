namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Data;
	using System.Globalization;
	using Sage.Simply.DataTypes;

	/// <summary>
	/// The AcctFrgnBalanceByAcctNumFilter class.
	/// </summary>
	public class AcctFrgnBalanceByAcctNumFilter : SimplyEntityFilter
	{
		private IAcctNum m_acctNum;

		/// <summary>
		/// Initializes a new instance of the AcctFrgnBalanceByAcctNumFilter class.
		/// </summary>
		/// <param name="acctNum">Account Number</param>	
		public AcctFrgnBalanceByAcctNumFilter(IAcctNum acctNum)
		{
			m_acctNum = acctNum;
		}

		/// <summary>
		/// {0} receives the account number's ID form; m_acctNum must not be null.
		/// </summary>
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_FILTER_ACCTFRGNBAL_BYACCTNUM");
			return string.Format(CultureInfo.InvariantCulture, result, m_acctNum.AcctNumAsID);
		}
	}
}

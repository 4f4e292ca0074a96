namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Globalization;
	using System.Data;
	
	/// <summary>
	/// The AcctDeptRelByAcctIdFilter class.
	/// </summary>
    public class AcctDeptRelByAcctIdFilter : SimplyEntityFilter
    {
        private int m_acctId;

        /// <summary>
        /// Initializes a new instance of the AcctDeptRelByAcctIdFilter class.
        /// </summary>
        /// <param name="acctId">Account ID</param>
		public AcctDeptRelByAcctIdFilter(int acctId)
		{
			m_acctId = acctId;
		}
	
		/// <summary>
		/// {0} in the resource string receives the account ID, formatted with the invariant culture
		/// so digits have no group separators.
		/// </summary>
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SQLSELECT_ACCTDEPTREL_BYACCTINTID");
			return string.Format(CultureInfo.InvariantCulture, result, m_acctId);
		}
	}
}

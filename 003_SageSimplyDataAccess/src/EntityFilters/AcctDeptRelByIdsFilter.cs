namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Data;
	using System.Globalization;

    /// <summary>
    /// The AcctDeptRelByIdsFilter class.
    /// </summary>
	public class AcctDeptRelByIdsFilter : SimplyEntityFilter
	{
		private int m_acctID;
		private int m_deptID;
		
        /// <summary>
        /// Initializes a new instance of the AcctDeptRelByIdsFilter class.
        /// </summary>
        /// <param name="acctID">Account ID</param>
        /// <param name="deptID">Department ID</param>
		public AcctDeptRelByIdsFilter(int acctID, int deptID)
		{
			m_acctID = acctID;
			m_deptID = deptID;
		}

		/// <summary>
		/// The resource string expects {0} for the account ID and {1} for the department ID, in
		/// that order.
		/// </summary>
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SQLSELECT_ACCTDEPTREL_BYIDS");
			return string.Format(CultureInfo.InvariantCulture, result, m_acctID, m_deptID);
		}
	}
}

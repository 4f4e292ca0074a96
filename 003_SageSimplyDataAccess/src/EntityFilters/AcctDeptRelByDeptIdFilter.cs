namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Globalization;
	using System.Data;

    /// <summary>
    /// The AcctDeptRelByDeptIdFilter class.
    /// </summary>
	public class AcctDeptRelByDeptIdFilter : SimplyEntityFilter
	{
		private int m_deptID;
		
        /// <summary>
        /// Initializes a new instance of the AcctDeptRelByDeptIdFilter class.
        /// </summary>
        /// <param name="deptID">Department ID</param>
		public AcctDeptRelByDeptIdFilter(int deptID)
		{
			m_deptID = deptID;
		}

		/// <summary>
		/// {0} in the resource string receives the department ID, formatted with the invariant
		/// culture.
		/// </summary>
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_FILTER_ACCTDEPTREL_BYDEPT");
			return string.Format(CultureInfo.InvariantCulture, result, m_deptID);
		}
    }
}

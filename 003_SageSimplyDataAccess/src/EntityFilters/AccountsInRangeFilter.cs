namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Data;
	using System.Globalization;
	using Sage.Simply.DataTypes;

    /// <summary>
    /// The AccountsInRangeFilter class.
    /// </summary>
    public class AccountsInRangeFilter : SimplyEntityFilter
    {
		private IAcctNum m_startNum;
		private IAcctNum m_endNum;

        /// <summary>
        /// Initializes a new instance of the AccountsInRangeFilter class.
        /// </summary>
        /// <param name="startNum">Start account number</param>
        /// <param name="endNum">End account number</param>
		public AccountsInRangeFilter(IAcctNum startNum, IAcctNum endNum)
		{
			m_startNum = startNum;
			m_endNum = endNum;
		}

		/// <summary>
		/// {0} is the start ID and {1} the end ID; both numbers must be non-null, and the order of
		/// the two arguments matters.
		/// </summary>
		internal override string GetSQLWhereClause(IDbCommand command)
        {
            string result = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ACCOUNTS_IN_RANGE");
			return string.Format(CultureInfo.InvariantCulture, result, m_startNum.AcctNumAsID, m_endNum.AcctNumAsID);
        }
    }
}

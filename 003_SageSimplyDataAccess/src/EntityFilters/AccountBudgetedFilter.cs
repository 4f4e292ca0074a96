namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Data;

    /// <summary>
    /// This filter allows you to determine if an account can take a budget.  The account must be of:
    /// Asset
    /// Liability
    /// Expense
    /// Income
    /// CustomIncome
    /// CustomExpense
    /// 
    /// </summary>
    public class AccountBudgetedFilter : SimplyEntityFilter
    {

		public AccountBudgetedFilter()
		{
		}

		/// <summary>
		/// The whole clause comes from the resource string; nothing from this object is merged in.
		/// </summary>
		internal override string GetSQLWhereClause(IDbCommand command)
		{
            string result = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_RPTFILTER_DOBUDGET");

			return result;
		}
	}
}

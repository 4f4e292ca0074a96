namespace Simply.Domain.Ledgers
{
	/// <summary>
	/// The side of a project's detailed budget by account (ProjectBudgetAmtByAcct.AmtType):
	/// 0 revenue, 1 expense, as the project actual-vs-budget report reads them.
	/// </summary>
	public enum DetailedBudgetType : short
	{
		Revenue = 0,
		Expense = 1
	}
}

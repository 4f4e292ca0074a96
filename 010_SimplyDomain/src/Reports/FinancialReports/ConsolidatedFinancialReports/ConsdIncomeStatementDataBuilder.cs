/*
 * Builds the data for the consolidated income statement. It reuses the shared consolidated builder
 * and changes only two things: the start-balance decision, which it borrows from the income
 * statement builder, and the account-group value.
 */
namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	using Sage.Simply.DataAccess;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Reports.FinancialReports.FinancialStatements;

	public class ConsdIncomeStatementDataBuilder : ConsdFinancialStmtDataBuilder
	{

		#region Constructor

		public ConsdIncomeStatementDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
			: base(reportTypeUtil, numOfBalances)
		{
		}

		#endregion

		#region FinancialStateDataBuilder Members

		protected override bool UseStartBalance()
		{
			// This is true only when the start date falls at the fiscal start, or between the
			// fiscal start and the earliest-transaction date, for the chosen year (this, last or
			// historical).
			return IncomeStatementDataBuilder.CanISUseStartBalance(this.DataBuilderOptions);
		}

		protected override int AccountGroups
		{
			get { return 192; }
		}

		#endregion
	}

}

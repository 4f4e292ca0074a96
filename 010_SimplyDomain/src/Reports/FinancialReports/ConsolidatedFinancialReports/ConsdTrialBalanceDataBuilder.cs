namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	using Sage.Simply.DataAccess;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Reports.FinancialReports.FinancialStatements;

	public class ConsdTrialBalanceDataBuilder : ConsdFinancialStmtDataBuilder
	{

		#region Constructor

		public ConsdTrialBalanceDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
			: base(reportTypeUtil, numOfBalances)
		{
		}

		#endregion

		#region FinancialStateDataBuilder members

		/// <summary>
		/// Trims accounts only after the base has filled every balance, so removal sees final
		/// amounts.
		/// </summary>
		public override void BuildCommonBalances()
		{
			base.BuildCommonBalances();
			                                                        
			//only include balance sheet accounts with a balance that is non-0 AND
			//only include income statement accounts with a balance that is non-0
			TrialBalanceDataBuilder.RemoveAccounts(ReportDataLines);
		}

		/// <summary>
		/// The trial balance line types replace the default ones so RemoveAccounts works on trial
		/// balance lines.
		/// </summary>
		protected override FinancialStateRptLine CreateFinancialStateRptLine()
		{
			return new TrialBalanceRptLine();
		}

		protected override FinancialStateRptDeptLine CreateFinancialStateRptDeptLine()
		{
			return new TrialBalanceRptDeptLine();
		}

		#endregion
	}
}

using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
  /// <summary>
  /// Trial Balance report builder
  /// </summary>
  public class ConsdTrialBalanceRptBuilder : ConsdBalanceTrialRptBuilder
  {
    #region Overrides for FinancialStateReportBuilderBase

    /// <summary>
    /// Creates a FinancialStateViewBuilderBase instance
    /// </summary>
    protected override FinancialStateViewBuilderBase CreateViewBuilder()
    {
      // The trial balance view lays balances out as debit and credit column pairs, which is why
      // this view builder is used here.
      return new TrialBalanceViewBuilder();
    }

    /// <summary>
    /// Creates a ConsdFinancialStmtDataBuilder instance
    /// </summary>
    protected override ConsdFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
    {
      // The data builder receives the same balance count that sizes each line's Balances array.
      return new ConsdTrialBalanceDataBuilder(reportTypeUtil, numOfBalances);
    }

    #endregion
  }
}

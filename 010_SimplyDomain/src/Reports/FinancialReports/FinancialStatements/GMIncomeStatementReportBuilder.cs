namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using Simply.Domain.Reports.Support;

    /// <summary>
    /// Builds the raw data for Grant's and Mangement's income statement report
    /// </summary>
    public class GMIncomeStatementReportBuilder : IncomeStatementReportBuilder
    {
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new GMIncomeStatementViewBuilder();
        }

        /// <summary>
        /// Same inputs as the base class, but uses the GM data builder.
        /// </summary>
        protected override FinancialStateDataBuilder CreateIncomeStatementDataBuilder(FinancialStateDataBuilderUtil buildUtil)
        {
            return new GMIncomeStatementDataBuilder(buildUtil, NumberOfBalancesPerRow);
        }

        /// <summary>
        /// Always false for this variant, whatever the option holds.
        /// </summary>
        protected override bool SuppressSubGroupAccts
        {
            // Do not suppress sub accounts for Grants&Management module
            get
            {
                return false;
            }
        }
    }
}

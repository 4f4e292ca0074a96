namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Actual is 0, so a default value means actual figures.
    /// </summary>
    public enum ISPeriodTypeEnum
    {
        Actual = 0,
        BudgetTY,
        BudgetLY,

        // The names the income statement builder and columns use for actual figures over dates.
        ActuTY = Actual,
        Dates = Actual,
    }
}

using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    /// <summary>
    /// The statement groups the forecast summary folds its margin groups into (the numbers its
    /// comments give: sales 0, cost of goods sold 1, expenses 2, adjustments 3, then variances).
    /// </summary>
    public enum FinStmtAccountGroup
    {
        GROUP_SALES = 0,
        GROUP_COGS = 1,
        GROUP_EXPENSE = 2,
        GROUP_ADJ = 3,
        GROUP_VARIANCE = 4
    }

    /// <summary>The static columns of the forecast report: the statement columns' account and balance IDs.</summary>
    public enum ASTATE_COLUMN_INDEX
    {
        ACCOUNT = FinancialStateReportColumnsBase.ColumnID.AccountName,
        BALANCE = FinancialStateReportColumnsBase.ColumnID.BalanceColumn
    }
}

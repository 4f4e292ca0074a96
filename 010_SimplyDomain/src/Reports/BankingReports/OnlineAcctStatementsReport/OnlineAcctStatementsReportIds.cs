namespace Simply.Domain.Reports.BankingReports.OnlineAcctStatementsReport
{
    /// <summary>Columns of the online statement report built in its own way (the match status column).</summary>
    public enum OnlineAcctStatementsColumnIDs
    {
        Status = MatchTransactionReportColumns.OFX_STATUS_COL_ID
    }
}

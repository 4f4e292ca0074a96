namespace Simply.Domain.Reports
{
    /// <summary>
    /// Report type ids the report options give for the reports they save (ReportTypeIDs; the project
    /// allocation detail is the report centre's REPORT_TSALLO_PRJ_DET).
    /// </summary>
    public enum ReportType
    {
        OnlineStatements = ReportTypeIDs.OnlineAcctStatments,
        TIME_SLIP_ALLOC_PRJ = ReportTypeIDs.TimeSlipAllocByPrj,
        TIME_SLIP_ALLOC_PRJ_DET = 387
    }
}

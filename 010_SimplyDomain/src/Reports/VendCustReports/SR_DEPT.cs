namespace Simply.Domain.Reports.VendCustReports
{
    /// <summary>
    /// The kind of department a summary row stands for; the report groups on it, so the order is
    /// no department, a single department, then several departments (as PendOrdersByVCSumRptRecord
    /// orders its DepartmentType: 0, 1, 2).
    /// </summary>
    public enum SR_DEPT
    {
        SUM_VC_NODEPT = 0,
        SUM_DETAIL = 1,
        SUM_VC_MULTIDEPTS = 2
    }
}

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Report groups; 0 is the unknown group and real groups start at 1.
    /// </summary>
    public enum GMISGroupsEnum
    {
        UNKNOWN_BUFFER = 0,
        GM_REVENUE = 1,
        GM_FARM_REV,
        GM_GOODS_SOLD,
        GM_EXPENSES,
        GM_PAYROLL,
        GM_GEN_ADMIN,
        GM_OTH_REV,
        GM_GAINS,
        GM_OTH_EXP,
        GM_LOSS,
    }
}

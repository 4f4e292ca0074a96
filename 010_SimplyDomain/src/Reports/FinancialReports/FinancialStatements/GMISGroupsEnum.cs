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
        // the last of the groups above: the non-operating expenses (other expenses, losses) close the
        // income statement, so the forecast walks the groups up to it
        GM_NON_OP_EXP = GM_LOSS,
        // the manufacturing margin groups the forecast summary adds (revenue recognition adjustment,
        // production costs, adjustments and variances), after the groups above in the order it lists them
        GM_REVENUEADJ,
        GM_DIRECTLABOR,
        GM_DIRECTMATERIALS,
        GM_INDIRECTLABOR,
        GM_INTERNALMATERIALSADJ,
        GM_NONINVENTORYADJ,
        GM_NONINVENTORYVAR,
        GM_INTERNALMATERIALSVAR,
    }
}

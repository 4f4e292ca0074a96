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
        // the names the forecast summary folds the groups by, standing for the groups above with the numbers
        // its comments give (2 revenue adjustment, 4-6 expenses, 7-8 adjustments, 9-10 variances)
        GM_REVENUEADJ = GM_FARM_REV,
        GM_DIRECTLABOR = GM_EXPENSES,
        GM_DIRECTMATERIALS = GM_PAYROLL,
        GM_INDIRECTLABOR = GM_GEN_ADMIN,
        GM_INTERNALMATERIALSADJ = GM_OTH_REV,
        GM_NONINVENTORYADJ = GM_GAINS,
        GM_NONINVENTORYVAR = GM_OTH_EXP,
        GM_INTERNALMATERIALSVAR = GM_LOSS,
    }
}

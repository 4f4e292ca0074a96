/*
 * Names project budget fields 0 to 8. Period is 1 and Year is 2 here, the reverse of
 * ProjectBudgetAmtByAcctProperty.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ProjectBudgetAmtProperty
    {
        ProjectId = 0,
        Period = 1,
        Year = 2,
        BudgetRevenue = 3,
        BudgetExpense = 4,
        AuditStamp_Date = 5,
        AuditStamp_Time = 6,
        AuditStamp_UserId = 7,
        AuditStamp_OrgId = 8
    }
}

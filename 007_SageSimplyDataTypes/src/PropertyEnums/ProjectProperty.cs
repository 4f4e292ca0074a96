/*
 * Names project fields with explicit values 0 to 19. CustomerId at 19 comes after the audit-stamp
 * group.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ProjectProperty
    {
        ID = 0,
        Name = 1,
        Start = 2,
        StartRevBal = 3,
        StartExpBal = 4,
        RevenueBudget = 5,
        ExpenseBudget = 6,
        StartRevenueBalanceLY = 7,
        StartExpenseBalanceLY = 8,
        Budget = 9,
        Inactive = 10,
        CompId = 11,
        End = 12,
        Status = 13,
        NameF = 14,
        AuditStamp_Date = 15,
        AuditStamp_Time = 16,
        AuditStamp_UserId = 17,
        AuditStamp_OrgId = 18,
        CustomerId = 19,
        /// <summary>
        /// Has no number, so Date is 20, Time 21, UserId 22 and OrgId 23.
        /// </summary>
        Date,
        Time,
        UserId,
        OrgId
    }
}

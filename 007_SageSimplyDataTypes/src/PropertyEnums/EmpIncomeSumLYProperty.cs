/*
 * Names properties numbered 0 to 9. CompanyID at 8 and EmployeeID at 9 come after the AuditStamp
 * members and are distinct from CompId at 0 and EmpId at 1.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmpIncomeSumLYProperty
    {
        CompId,
        EmpId,
        IncomeID,
        AmountYTD,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        CompanyID,
        EmployeeID
    }
}

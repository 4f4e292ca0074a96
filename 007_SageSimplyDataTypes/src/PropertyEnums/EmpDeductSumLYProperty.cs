/*
 * Begins with CompId, EmpId and DeductID at 0 to 2, followed by AmountYTD at 3 and the AuditStamp
 * members at 4 to 7.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmpDeductSumLYProperty
    {
        CompId,
        EmpId,
        DeductID,
        AmountYTD,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

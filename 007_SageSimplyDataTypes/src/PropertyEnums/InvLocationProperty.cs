/*
 * Names properties numbered 0 to 10 in written order, with Active at 0, the AuditStamp members at
 * 1 to 4 and ID at 8.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvLocationProperty
    {
        Active,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        GrpCode,
        GrpDesc,
        GrpDescF,
        ID,
        Type,
        Used,
    }
}

/*
 * Names properties numbered 0 to 7: InventId, LineNum, BldInvId and Quantity at 0 to 3, then the
 * AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvBOMProperty
    {
        InventId,
        LineNum,
        BldInvId,
        Quantity,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

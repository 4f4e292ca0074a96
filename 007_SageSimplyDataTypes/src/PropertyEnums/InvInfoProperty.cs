/*
 * Names properties numbered 0 to 8: InventId at 0, BmpLocal to LongDescF at 1 to 4, then the
 * AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvInfoProperty
    {
        InventId,
        BmpLocal,
        LongDesc,
        Thumb,
        LongDescF,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

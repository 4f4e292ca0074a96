/*
 * Names properties numbered 0 to 10: Id at 0, InvLotId at 1, SerialNum at 2 and Status at 3.
 * SerialNum is therefore 2 here but 1 in InvSNAvProperty.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvSerialNumberProperty
    {
        Id,
        InvLotId,
        SerialNum,
        Status,
        ITJour,
        Source,
        TrfLoc,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

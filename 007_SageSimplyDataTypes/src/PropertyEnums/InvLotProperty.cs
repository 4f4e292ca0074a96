/*
 * Names properties numbered 0 to 16: Id at 0, InventId at 1 and InvLocId at 2, with OrigQty and
 * Qty at 3 and 4 and the AuditStamp members last at 13 to 16.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvLotProperty
    {
        Id,
        InventId,
        InvLocId,
        OrigQty,
        Qty,
        Value,
        UnitCost,
        EntDate,
        ITJour,
        OrigITId,
        JourNum,
        Source,
        TrfLoc,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

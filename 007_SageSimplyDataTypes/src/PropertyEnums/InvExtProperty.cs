/*
 * Names properties numbered 0 to 22, with InventId at 0 and InvLocId at 14. The AuditStamp members
 * at 15 to 18 are followed by Date, Time, UserId and OrgId at 19 to 22, which are separate
 * members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvExtProperty
    {
        InventId,
        LastSold,
        ValAtFStr,
        ValAtClr,
        QtyAtFStr,
        QtyAtClr,
        YTDAmtSld,
        PrAmtSld,
        YTDUntSld,
        PrUntSld,
        YTDCOGS,
        PriorCOGS,
        YTDNumTx,
        PrNumTx,
        InvLocId,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        Date,
        Time,
        UserId,
        OrgId
    }
}

/*
 * Names properties numbered 0 to 9: InventId, CurrncyId and PrcListId at 0 to 2, Specified, Price
 * and ModVer at 3 to 5, then the AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvPriceProperty
    {
        InventId,
        CurrncyId,
        PrcListId,
        Specified,
        Price,
        ModVer,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

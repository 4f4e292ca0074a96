/*
 * Names price list fields with explicit values 0 to 9, listed in alphabetical order.
 * default(PriceListProperty) is Active.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum PriceListProperty
    {
        Active = 0,
        AuditStamp_Date = 1,
        AuditStamp_Time = 2,
        AuditStamp_UserId = 3,
        AuditStamp_OrgId = 4,
        Desc = 5,
        DescF = 6,
        Editable = 7,
        ID = 8,
        ModVer = 9
    }
}

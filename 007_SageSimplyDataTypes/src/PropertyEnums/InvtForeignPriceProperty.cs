/*
 * Names inventory foreign-price fields with explicit values 0 to 6.
 * default(InvtForeignPriceProperty) is InventId.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvtForeignPriceProperty
    {
        InventId = 0,
        CurrencyId = 1,
        LastPurPrice = 2,
        AuditStamp_Date = 3,
        AuditStamp_Time = 4,
        AuditStamp_UserId = 5,
        AuditStamp_OrgId = 6
    }
}

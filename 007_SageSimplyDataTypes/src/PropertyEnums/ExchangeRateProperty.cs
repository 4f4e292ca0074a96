/*
 * Names properties numbered 0 to 7. CurrncyId at 0 and CurrencyId at 7 differ in spelling and are
 * separate members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ExchangeRateProperty
    {
        CurrncyId,
        Date,
        ExchRate,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        CurrencyId
    }
}

/*
 * Names currency properties, numbered 0 to 18 in written order, so CurrId is 0 and
 * AuditStamp_OrgId is 18. The trailing comma after the last member has no effect.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ConsdCurrencyProperty
    {
        CurrId,
        CompId,
        CurrDesc,
        CurrCode,
        Freq,
        Symbol,
        SymPos,
        DecPlace,
        DecSep,
        ThouSep,
        Used,
        WarnOld,
        Home,
        CentDesc,
        DenomDesc,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

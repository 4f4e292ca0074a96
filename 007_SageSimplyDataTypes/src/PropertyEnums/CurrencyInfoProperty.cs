/*
 * Names currency properties, numbered 0 to 17 in written order. CurrCode is 5 here but 3 in
 * ConsdCurrencyProperty, so casting between the two enums by number picks a different member.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CurrencyInfoProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        CentDesc,
        CurrCode,
        DecPlace,
        DecSep,
        DenomDesc,
        Description,
        Freq,
        IsHome,
        ID,
        Symbol,
        SymbolPosition,
        ThouSep,
        Used,
        WarnOld,
    }
}

/*
 * Names income setting properties numbered 0 to 21. The AuditStamp members take 0 to 3 and CompId
 * is 4, with Name and NameF at 11 and 12 and Unit and UnitF at 19 and 20.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum IncomePrlSettingProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        CompId,
        CppQ,
        Editable,
        Eht,
        Ei,
        ID,
        InsHr,
        Name,
        NameF,
        Qhsf,
        Qpip,
        IsSystemGenerated,
        Tax,
        TaxQ,
        Type,
        Unit,
        UnitF,
        Vac,
    }
}

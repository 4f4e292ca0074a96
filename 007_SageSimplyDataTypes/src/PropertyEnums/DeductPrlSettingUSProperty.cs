/*
 * Names deduction setting properties in an enum separate from DeductPrlSettingProperty, numbered 0
 * to 17. Names the two share do not share values: ID is 7 here and 13 there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum DeductPrlSettingUSProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        BalFwdAmount,
        BalFwdDate,
        BalFwdIsUsed,
        ID,
        Name,
        PayAuthId,
        IsSystemGenerated,
        SSMed,
        FIT,
        SIT,
        SDI,
        CompId,
        ByAmt,
        SUTA,
    }
}

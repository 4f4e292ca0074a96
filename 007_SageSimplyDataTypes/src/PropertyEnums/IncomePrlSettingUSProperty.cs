/*
 * Names properties numbered 0 to 19. Besides the AuditStamp members at 0 to 3, it has
 * DateLastAudited, TimeLastAudited, UserLastAudited and OrgLastAudited at 16 to 19 as separate
 * members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum IncomePrlSettingUSProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        CompId,
        ID,
        IsSystemGenerated,
        Editable,
        Name,
        Type,
        Unit,
        SSMed,
        FIT,
        SIT,
        SUTA,
        SDI,
        DateLastAudited,
        TimeLastAudited,
        UserLastAudited,
        OrgLastAudited
    }
}

/*
 * Names properties for ID, the five UsrDfnd and five PopInfo slots and the AuditStamp members,
 * numbered 0 to 14. Unlike CustomerUDFProperty, it has no Prop-suffixed members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmployeeUDFProperty
    {
        ID,
        UsrDfnd1,
        UsrDfnd2,
        UsrDfnd3,
        UsrDfnd4,
        UsrDfnd5,
        PopInfo1,
        PopInfo2,
        PopInfo3,
        PopInfo4,
        PopInfo5,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

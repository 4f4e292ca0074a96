/*
 * Names properties numbered 0 to 6, with the AuditStamp members first at 0 to 3, then Desc, DescF
 * and ID.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum GroupExpenseProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        Desc,
        DescF,
        ID,
    }
}

/*
 * Names memo properties, numbered 0 to 6 in written order, with CusId at 0 and DateToDo at 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CusMemoProperty
    {
        CusId,
        Memo,
        DateToDo,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

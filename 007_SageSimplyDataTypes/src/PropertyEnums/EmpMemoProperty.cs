/*
 * Names memo properties numbered 0 to 6, laid out like CusMemoProperty with EmpId in place of
 * CusId and DateTodo in place of DateToDo.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmpMemoProperty
    {
        EmpId,
        Memo,
        DateTodo,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

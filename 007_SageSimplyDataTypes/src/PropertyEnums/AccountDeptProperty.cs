/*
 * Names the AccountDept record's fields as members numbered from zero.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountDeptProperty
	{
		Active,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		DeptCode,
		DeptDesc,
		DeptDescF,
		ID
     }
}

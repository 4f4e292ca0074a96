/*
 * Names the AccountBudget record's fields, implicitly numbered from 0.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountBudgetProperty
	{

		AcctNum,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		DeptId,
		Period1,
		Period10,
		Period11,
		Period12,
		Period13,
		/// <summary>
		/// Text order puts Period2 at 11.
		/// </summary>
		Period2,
		Period3,
		Period4,
		Period5,
		Period6,
		Period7,
		Period8,
		Period9
    }
}

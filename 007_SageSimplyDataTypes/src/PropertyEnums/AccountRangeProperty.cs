/*
 * Names the AccountRange record's eight fields, implicitly numbered 0 through 7.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountRangeProperty
	{
		AcctClass,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		EndAcctNum,
		Id,
		StartAcctNum
     }
}

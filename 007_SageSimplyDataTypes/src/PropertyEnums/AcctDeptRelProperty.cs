/*
 * Names the AcctDeptRel record's fields, pairing each balance member with an LY counterpart and
 * ending with the audit stamp.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AcctDeptRelProperty
	{
		AcctIntId,
		DeptIntId,
		StartBalance,
		CurrentBalance,
		ForYts,
		ForYtc,
		StartBalanceLY,
		CurrentBalanceLY,
		ForYtsLY,
		ForYtcLY,
		UsedTY,
		UsedLY,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
     }
}

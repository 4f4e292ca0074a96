/*
 * Names the AcctFrgnBalance record's fields: account, currency and department members, balance
 * members with LY pairs, and the audit stamp.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AcctFrgnBalanceProperty
	{
		AcctNum,
		Currency,
		DeptId,
		StartBalHome,
		CurrentBalHome,
		FTSBHmLY,
		CurrentBalHomeLY,
		FTSBSrc,
		FTCBSrc,
		FTSBSrcLY,
		FTCBSrcLY,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
     }
}

/*
 * Names the BRSumJE record's twenty fields, implicitly numbered 0 through 19 in declaration order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum BRSumJEProperty
	{
		Id,
		BRSumId,
		AcctNum,
		Amt,
		ExchRate,
		Posted,
		Source,
		Comment,
		JourId,
		DeptId,
		LineNum,
		BRTransType,
		Name,
		NoBRCorr,
		DSDet,
		AcIntrnal,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
     }
}

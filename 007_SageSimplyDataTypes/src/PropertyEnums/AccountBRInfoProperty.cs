/*
 * Names the AccountBRInfo record's properties as enum members. Their values come from declaration
 * order starting at 0, so reordering members changes their numbers.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountBRInfoProperty
	{
		AcctNumber,
		ActAdjId,
		ActExp1Id,
		ActExp2Id,
		ActExp3Id,
		ActInc1Id,
		ActInc2Id,
		ActInc3Id,
		AdjName,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		BRDscnd,
		BRSrtBy,
		DptAdjId,
		DptExp1Id,
		DptExp2Id,
		DptExp3Id,
		DptInc1Id,
		DptInc2Id,
		DptInc3Id,
		Exp1Name,
		Exp2Name,
		Exp3Name,
		Inc1Name,
		Inc2Name,
		Inc3Name,
		OStdDsc,
		OStdSrt
     }
}

/*
 * Names the BRTrans record's fields in alphabetical order, ignoring case, so adding a member in
 * its sorted place shifts the value of every member after it.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum BRTransProperty
	{
		AcctId,
		AcIntrnal,
		AddSource,
		AmtHome,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		BRSumId,
		ByModule,
		Comment,
		Cr,
		CurrncyId,
		DepSlipId,
		Dr,
		ExchRate,
		ID,
		JourDate,
		JourId,
		OnFly,
		PostId,
		SessStat,
		Source,
		Status,
		TranType,
		UserSaved
     }
}

/*
 * Names the CompShared record's fields: the audit stamp members take 0 to 3 and CompId takes 4,
 * with the rest following in declaration order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompSharedProperty
	{

		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,

		CompId,
		FirstJNum,
		InvNum,
		FirstJNumLY,
		LtstPay,
		DateLatestTrans,
		NxtDDStub,
		NxtDpNum,
		NxtER1No,
		NxtMBNum,
		NxtPONum,
		NxtR1Num,
		NxtRcNum,
		NxtSONum,
		NxtTSNum,
		PstedToLY,
		PstedToTY,
		T4RefId,
		SessionDate,
		UDateLY
     }
}

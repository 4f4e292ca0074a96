/*
 * Names the CompTerm record's fields in alphabetical order, so the audit stamp falls at 8 to 11
 * and CompId at 12.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompTermProperty
	{
		APInv,
		APPay,
		APPur,
		APVen,
		ARCus,
		ARInv,
		ARRec,
		ARSal,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		CompId,
		Lang,
		PurOrder,
		PurQuote,
		SalOrder,
		SalQuote,
		WorkCompBoard
     }
}

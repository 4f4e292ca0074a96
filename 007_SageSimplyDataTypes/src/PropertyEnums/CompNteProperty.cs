/*
 * Names the six CompNte record fields: Date, Memo and the audit stamp.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompNteProperty
	{

		Date,
		Memo,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
     }
}

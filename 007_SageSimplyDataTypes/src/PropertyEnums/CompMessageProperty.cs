/*
 * Names the CompMessage record's fields, with the audit stamp members at 0 to 3.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompMessageProperty
	{
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,

		CompId,
		Message,
		MessageFrench,
		MsgType
     }
}

/*
 * Names the nine CompTab record fields, implicitly numbered 0 through 8.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompTabProperty
	{
		CompId,
		JourID,
		GroupId,
		Order,
		Selected,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
    }
}

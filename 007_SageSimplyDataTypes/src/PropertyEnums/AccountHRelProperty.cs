/*
 * Names the AccountHRel record's eight fields, implicitly numbered 0 through 7.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountHRelProperty
	{
		Id,
		ActIntId,
		ActHDatId,
		ActHIntId,

		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
     }
}

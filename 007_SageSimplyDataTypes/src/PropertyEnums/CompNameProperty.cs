/*
 * Names the CompName record's fields: the audit stamp takes 0 to 3, CompId is 4, and EnttlADef
 * through UDExpEDef follow in order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompNameProperty
	{

		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,

		CompId,
		EnttlADef,
		EnttlBDef,
		EnttlCDef,
		EnttlDDef,
		EnttlEDef,
		ProjectName,
		Language,
		PRTaxDef,
		Regional1,
		Regional2,
		Regional3,
		Regional4,
		Regional5,
		Regional6,
		Regional7,
		UDExpADef,
		UDExpBDef,
		UDExpCDef,
		UDExpDDef,
		UDExpEDef
     }
}

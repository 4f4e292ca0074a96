/*
 * Names the AccountUDF record's fields: UsrDfnd1 to 5 take values 1 to 5, and Field1 to 5 take 11
 * to 15.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountUDFProperty
	{
		ID,
		UsrDfnd1,
		UsrDfnd2,
		UsrDfnd3,
		UsrDfnd4,
		UsrDfnd5,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		IntId,
		Field1,
		Field2,
		Field3,
		Field4,
		Field5
     }
}

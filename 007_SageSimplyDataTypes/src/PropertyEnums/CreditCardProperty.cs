/*
 * Names credit card properties, numbered 0 to 13 in written order, so inserting a member shifts
 * every later value.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CreditCardProperty
    {
        ActAssId,
        ActExpId,
        ActPayId,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        DptAssId,
        DptExpId,
        DptPayId,
        FeePer,
        ID,
        Name,
        Used,
    }
}

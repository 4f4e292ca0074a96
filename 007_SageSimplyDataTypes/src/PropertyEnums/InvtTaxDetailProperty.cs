/*
 * Names inventory tax-detail fields with explicit values 0 to 6, and the last four form the
 * audit-stamp group.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvtTaxDetailProperty
    {
        InvId = 0,
        TaxAuth = 1,
        Exempt = 2,
        AuditStamp_Date = 3,
        AuditStamp_Time = 4,
        AuditStamp_UserId = 5,
        AuditStamp_OrgId = 6
    }
}

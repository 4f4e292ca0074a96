/*
 * Names customer tax properties, numbered 0 to 7 in written order: CustId 0, TaxAuth 1, Exempt 2
 * and TaxId 3.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustTaxDetailProperty
    {
        CustId,
        TaxAuth,
        Exempt,
        TaxId,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

/*
 * Declares a seven-member enum: VenId 0, TaxAuth 1, Exempt 2, and the AuditStamp_ members 3 to 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum VendTaxDetailProperty
  {
    VenId,
    TaxAuth,
    Exempt,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

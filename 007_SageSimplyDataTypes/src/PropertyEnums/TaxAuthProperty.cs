/*
 * Declares a 19-member enum with implicit values from Id at 0 to AuditStamp_OrgId at 18; the four
 * AuditStamp_ members hold 15 to 18.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TaxAuthProperty
  {
    Id,
    Name,
    TaxId,
    AcSalTax,
    Taxable,
    IsPurTaxExempt,
    PTxTrack,
    AcPurTax,
    TaxRpt,
    ACTaxLen,
    FirstRev,
    LastRev,
    DpSalTax,
    DpPurTax,
    NameF,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

/*
 * Declares a 14-member enum; ID is 0, DescF is 9, and the AuditStamp_ members take 10 to 13.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TaxCodeProperty
  {
    ID,
    Code,
    Description,
    Used,
    Hidden,
    FirstRev,
    LastRev,
    UseInFlag,
    LineNum,
    DescF,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

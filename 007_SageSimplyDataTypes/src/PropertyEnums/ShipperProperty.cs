/*
 * Declares a seven-member enum, from Id at 0 to AuditStamp_OrgId at 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ShipperProperty
  {
    Id,
    ShipName,
    WebSite,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

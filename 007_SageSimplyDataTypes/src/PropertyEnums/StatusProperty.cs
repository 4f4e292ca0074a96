/*
 * Declares a five-member enum: ID is 0, and the four AuditStamp_ members take 1 to 4.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum StatusProperty
  {
    ID,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

/*
 * Declares a seven-member enum, from VenId at 0 to AuditStamp_OrgId at 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum VenMemoProperty
  {
    VenId,
    Memo,
    DateToDo,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

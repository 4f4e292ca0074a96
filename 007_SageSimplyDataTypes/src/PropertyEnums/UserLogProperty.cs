/*
 * Declares a 16-member enum; the AuditStamp_ group holds 6 to 9, CompName and ProcID 10 and 11,
 * and the AuditLog group 12 to 15.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserLogProperty
  {
    UserId,
    SAVer,
    Serial,
    SADesc,
    SessionId,
    Exclusive,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId,
    CompName,
    ProcID,
    AuditLogDate,
    AuditLogTime,
    AuditLogUserId,
    AuditLogOrgId
  }
}

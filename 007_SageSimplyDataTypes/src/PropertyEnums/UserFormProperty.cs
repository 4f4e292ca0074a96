/*
 * Declares an 18-member enum; the AuditStamp_ members take 10 to 13 and the four Audit...Col
 * members 14 to 17.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserFormProperty
  {
    UserId,
    FormId,
    EntType,
    FormPath,
    FormOpt,
    Copies,
    TrackNum,
    LessThan,
    OnHand,
    ActIntId,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId,
    AuditDateCol,
    AuditTimeCol,
    AuditUserIdCol,
    AuditOrgIdCol
  }
}

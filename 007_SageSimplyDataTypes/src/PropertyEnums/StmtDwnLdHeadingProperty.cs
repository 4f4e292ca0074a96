/*
 * Declares an eight-member enum; Id is 0 and the AuditStamp_ members take 4 to 7.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum StmtDwnLdHeadingProperty
  {
    Id,
    AcctNum,
    Start,
    End,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

/*
 * Declares a 15-member enum; TSTransRecordId is 0, and Id, declared last, holds 14.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TimeSlipTransRecordProperty
  {
    TSTransRecordId,
    EmployeeId,
    EmployeeName,
    Date,
    Source,
    NextLineId,
    Printed,
    User,
    FromImport,
    AllocateToAll,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId,
    Id
  }
}

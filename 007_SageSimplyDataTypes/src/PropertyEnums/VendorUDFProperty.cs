/*
 * Declares a 15-member enum: ID is 0, UsrDfnd1 to UsrDfnd5 are 1 to 5, PopInfo1 to PopInfo5 are 6
 * to 10, and the AuditStamp_ members 11 to 14.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum VendorUDFProperty
  {
    ID,
    UsrDfnd1,
    UsrDfnd2,
    UsrDfnd3,
    UsrDfnd4,
    UsrDfnd5,
    PopInfo1,
    PopInfo2,
    PopInfo3,
    PopInfo4,
    PopInfo5,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

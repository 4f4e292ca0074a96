/*
 * Declares a three-member enum: ID 0, ReportId 1, Access 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserRptAccessProperty
  {
    ID,
    ReportId,
    Access
  }
}

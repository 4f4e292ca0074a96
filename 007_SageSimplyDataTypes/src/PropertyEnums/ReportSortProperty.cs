/*
 * Declares a 12-member enum with implicit values from UserId at 0 to ReportOptionsID at 11.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ReportSortProperty
  {
    UserId,
    ReportId,
    UserDefined,
    Sort1,
    Sort2,
    Sort4,
    Sort3,
    Descend1,
    Descend2,
    Descend3,
    Descend4,
    ReportOptionsID
  }
}

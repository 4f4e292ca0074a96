/*
 * Declares a three-member enum whose implicit values are ID 0, UserId 1 and Name 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ReportGroupProperty
  {
    ID,
    UserId,
    Name
  }
}

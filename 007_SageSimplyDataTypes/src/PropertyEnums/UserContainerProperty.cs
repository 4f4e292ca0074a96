/*
 * Declares a five-member enum, from UserId at 0 to ExColStr at 4.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserContainerProperty
  {
    UserId,
    CntId,
    StrLine,
    ColumnStr,
    ExColStr
  }
}

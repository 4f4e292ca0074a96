/*
 * Declares an eight-member enum with values in declaration order, from Height at 0 to WndName at
 * 7.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserWindowMetricProperty
  {
    Height,
    ID,
    Left,
    Maximized,
    Top,
    UserId,
    Width,
    WndName
  }
}

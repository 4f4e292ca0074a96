/*
 * Declares a three-member enum: UserId 0, PaneId 1, Minimized 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserPaneProperty
  {
    UserId,
    PaneId,
    Minimized
  }
}

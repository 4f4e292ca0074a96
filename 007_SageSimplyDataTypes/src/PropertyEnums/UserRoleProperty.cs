/*
 * Declares a 22-member enum from ID at 0 to DSAccess at 21; its GLAccess is 5 while UserProperty's
 * is 2, so same-named members differ in value.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserRoleProperty
  {
    ID,
    Name,
    NameFr,
    Description,
    DescriptionFr,
    GLAccess,
    PAAccess,
    REAccess,
    PRAccess,
    INAccess,
    PJAccess,
    TBAccess,
    GJAccess,
    PUJAccess,
    PYJAccess,
    SJAccess,
    RJAccess,
    PRJAccess,
    IJAccess,
    FullAccess,
    BRAccess,
    DSAccess
  }
}

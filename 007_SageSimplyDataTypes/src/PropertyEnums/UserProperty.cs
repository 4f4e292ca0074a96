/*
 * Declares a 26-member enum; ID is 0, Password is 21, and BRAccess and DSAccess, declared last,
 * are 24 and 25.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserProperty
  {
    ID,
    Username,
    GLAccess,
    PAAccess,
    REAccess,
    PRAccess,
    INAccess,
    PJAccess,
    ThirdParty,
    Admin,
    TBAccess,
    GJAccess,
    PUJAccess,
    PYJAccess,
    SJAccess,
    RJAccess,
    PRJAccess,
    IJAccess,
    FullAccess,
    LangPref,
    UserType,
    Password,
    IsExpired,
    Role,
    BRAccess,
    DSAccess
  }
}

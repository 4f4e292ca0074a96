/*
 * Declares a public enum of 23 members with implicit int values in declaration order, from UserId
 * at 0 to ReportOptionsID at 22.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ReportFilterProperty
  {
    UserId,
    ReportId,
    UserDefined,
    Field1,
    Field2,
    Field3,
    Field4,
    Criteria1,
    Criteria2,
    Criteria3,
    Criteria4,
    Value1,
    Value2,
    Value3,
    Value4,
    Option1,
    Option2,
    Option3,
    FldType1,
    FldType2,
    FldType3,
    FldType4,
    ReportOptionsID
  }
}

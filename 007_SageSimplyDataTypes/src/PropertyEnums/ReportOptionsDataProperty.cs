/*
 * Declares a 46-member public enum whose implicit int values follow declaration order, from
 * ReportOptionsID at 0 to ComboBx16 at 45.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ReportOptionsDataProperty
  {
    ReportOptionsID,
    UserID,
    ReportTypeID,
    LastUsed,
    ReportID,
    Name,
    ReportGroupID,
    CustomizedColumns,
    CheckOptions,
    Date1,
    Date2,
    Date3,
    Date4,
    RadioBtn1,
    RadioBtn2,
    RadioBtn3,
    RadioBtn4,
    ComboBox1,
    ComboBox2,
    ComboBox3,
    ComboBox4,
    ComboBox5,
    ComboBox6,
    ComboBox7,
    ComboBox8,
    Text1,
    Text2,
    MiscOpt1,
    MiscOpt2,
    MiscOpt3,
    TmplType,
    /// <summary>
    /// Date5 is 31, right after TmplType at 30, while Date4 is 12; the values come from position in
    /// the list, not from the digit in the name.
    /// </summary>
    Date5,
    Date6,
    Date7,
    Date8,
    ComboBox9,
    ComboBx10,
    ComboBx11,
    ComboBx12,
    ComboBx13,
    ComboBx14,
    ComboBx15,
    PageFooter,
    ReportFooter,
    IsDrillDown,
    ComboBx16
  }
}

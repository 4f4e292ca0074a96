/*
 * Declares a three-member enum: RptOptId is 0, IDType 1 and ID 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ReportOptionsDetailProperty
  {
    RptOptId,
    IDType,
    ID
  }
}

/*
 * Declares a three-member enum: RptOptId is 0, CurrId 1 and ExchRate 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum ReportOptionsExchRateProperty
  {
    RptOptId,
    CurrId,
    ExchRate
  }
}

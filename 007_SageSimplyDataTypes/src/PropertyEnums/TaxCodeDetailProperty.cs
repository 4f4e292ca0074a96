/*
 * Declares an eight-member enum, from TaxCodeId at 0 to Status at 7.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TaxCodeDetailProperty
  {
    TaxCodeId,
    TaxAuthID,
    FirstRev,
    LastRev,
    Percent,
    InPrice,
    Refundable,
    Status
  }
}

/*
 * Declares a four-member enum: FirstRev 0, LastRev 1, TaxedId 2, TaxerId 3.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TaxableTaxProperty
  {
    FirstRev,
    LastRev,
    TaxedId,
    TaxerId
  }
}

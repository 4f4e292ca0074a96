/*
 * Declares a 19-member enum with values in declaration order, from ID at 0 to TaxRevision at 18.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TaxDetailProperty
  {
    ID,
    TaxAuth,
    Comment,
    RecId,
    Module,
    Source,
    Date,
    Total,
    Taxable,
    Tax,
    NonRef,
    TotalTax,
    Rate,
    JourId,
    Version,
    Report,
    Status,
    TaxCode,
    TaxRevision
  }
}

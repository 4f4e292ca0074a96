/*
 * Declares a five-member enum in which RecordId is 0 and RecId is 4.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum SOToTProperty
  {
    RecordId,
    TaxAuth,
    TaxAmt,
    NonRef,
    RecId
  }
}

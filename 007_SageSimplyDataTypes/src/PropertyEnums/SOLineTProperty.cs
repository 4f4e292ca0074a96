/*
 * Declares a seven-member enum with values from RecordId at 0 to RecId at 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum SOLineTProperty
  {
    RecordId,
    LineNum,
    taxAuth,
    Exempt,
    TaxAmtDef,
    TaxAmount,
    RecId
  }
}

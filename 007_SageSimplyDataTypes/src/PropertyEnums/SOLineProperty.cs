/*
 * Declares a 24-member enum with values in declaration order, from OrderId at 0 to DefBsPric at
 * 23, so a member added mid-list renumbers every later one.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum SOLineProperty
  {
    OrderId,
    LineNum,
    InventId,
    PartCode,
    Quantity,
    Ordered,
    Remaining,
    Units,
    UnitType,
    Desc,
    Price,
    TaxCode,
    TaxRev,
    HaveFreight,
    Amount,
    AcctId,
    InvItem,
    AcctDptId,
    InvLocId,
    DefPrc,
    PrcListId,
    BasePrice,
    LineDisc,
    DefBsPric
  }
}

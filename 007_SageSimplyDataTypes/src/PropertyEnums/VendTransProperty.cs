/*
 * Declares a 22-member enum whose implicit values run from ID at 0 to IsPrepaidOrderFilled at 21,
 * so inserting a member renumbers all after it.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum VendTransProperty
  {
    ID,
    APARLedgerID,
    Date,
    Source,
    TransType,
    PreTaxAmt,
    DiscPercent,
    DiscDay,
    NetDay,
    HasDetail,
    NotReceived,
    DiscBeforeTax,
    IsCash,
    IsForeign,
    CurrencyID,
    ExchRate,
    JECashID,
    Reference,
    OrderID,
    PaidType,
    CreditCardName,
    IsPrepaidOrderFilled
  }
}

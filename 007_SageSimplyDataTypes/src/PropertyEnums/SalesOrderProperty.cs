namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  /// <summary>
  /// Values are implicit and positional, so new members belong after AuditStamp_OrgId, not between
  /// existing ones.
  /// </summary>
  public enum SalesOrderProperty
  {
    ID,
    LedgerId,
    OrderNumber,
    Name,
    Address1,
    Address2,
    Address3,
    Address4,
    Address5,
    ShipToAddress1,
    ShipToAddress2,
    ShipToAddress3,
    ShipToAddress4,
    ShipToAddress5,
    ShipToAddress6,
    ShipDate,
    OrderDate,
    Printed,
    Emailed,
    User,
    DiscountPercent,
    DiscountDay,
    NetDay,
    Total,
    JournalID,
    Comment,
    Shipper,
    IsQuote,
    IsImport,
    CurrencyId,
    ExchangeRate,
    Etran,
    IsPrepaid,
    PaidJor,
    PaymentType,
    CardName,
    AccountNum,
    DepartmentID,
    SoldBy,
    SoldBy1,
    ChqNum,
    DSProc,
    Cleared,
    ChequeID,
    InvLocationID,
    IsRmBPLst,
    AddrId,
    LanguagePref,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}

/*
 * Names customer transaction properties, numbered 0 to 21 in written order, from ID at 0 to
 * IsPrepaidOrderFilled at 21. It has no AuditStamp members, and its last member has no trailing
 * comma; C# accepts either form.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustTransProperty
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

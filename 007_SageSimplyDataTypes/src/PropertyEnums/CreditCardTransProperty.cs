/*
 * Names credit card transaction properties, numbered 0 to 16 in written order. SPSTransId is 0 and
 * RefNum is 16, and the enum has no AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CreditCardTransProperty
    {
        SPSTransId,
        SPSTransType,
        Source,
        SPSTrDate,
        Amount,
        Name,
        Address1,
        Address2,
        City,
        ProvState,
        PostalZip,
        Country,
        Comment,
        Email,
        CreditCardNum,
        AuthCode,
        RefNum,
    }
}

/*
 * Names detail properties of a customer transaction, numbered 0 to 17 in written order. ID is 0
 * and TransID is 1, and AmtOwing (12) and IsReversed (13) come before the four AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustTransDetailProperty
    {
        ID,
        TransID,
        Date,
        Amount,
        AmountHome,
        Source,
        TransType,
        IsHistTrans,
        IsCreditCardTrans,
        ExchRate,
        ChequeID,
        WebStore,
        AmtOwing,
        IsReversed,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

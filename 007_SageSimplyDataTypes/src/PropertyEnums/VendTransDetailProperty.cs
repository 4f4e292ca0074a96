/*
 * Declares a 23-member enum with values in declaration order, from ID at 0 to Reversed at 22; LID
 * through Reversed follow the AuditStamp_ group and take 18 to 22.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum VendTransDetailProperty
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
    spare,
    AmtOwing,
    IsReversed,
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId,
    LID,
    VendTransID,
    AmountHm,
    HistTran,
    Reversed
  }
}

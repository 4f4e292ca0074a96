/*
 * Names payment header fields with explicit values 0 to 39, ending in the audit-stamp group at 36
 * to 39. Four unnumbered members follow.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum PaymentHeaderProperty
    {
        ChequeID = 0,
        LedgerID = 1,
        PaymentType = 2,
        Date = 3,
        Source = 4,
        Name = 5,
        Address1 = 6,
        Address2 = 7,
        Address3 = 8,
        Address4 = 9,
        Address5 = 10,
        Comment = 11,
        CurrencyID = 12,
        AmountHome = 13,
        IsPrinted = 14,
        IsEmailed = 15,
        IsReversed = 16,
        User = 17,
        Printed1 = 18,
        IsEntered = 19,
        JourEntID = 20,
        ExchRate = 21,
        PaidType = 22,
        CreditCardName = 23,
        IsForDeposit = 24,
        Deposited = 25,
        Version = 26,
        IsReversal = 27,
        JournalType = 28,
        IsInvReversed = 29,
        ChequeNumber = 30,
        IsDSlipProcessed = 31,
        DSlipID = 32,
        IsSalOrder = 33,
        RemovedFromBatchPrinting = 34,
        IsInvAdjusted = 35,
        AuditStamp_Date = 36,
        AuditStamp_Time = 37,
        AuditStamp_UserId = 38,
        AuditStamp_OrgId = 39,
        /// <summary>
        /// Numbering continues after AuditStamp_OrgId, so LastChange is 40, LastChangeTime 41,
        /// LastChangeUserId 42 and LastChangeOrgId 43.
        /// </summary>
        LastChange,
        LastChangeTime,
        LastChangeUserId,
        LastChangeOrgId
    }
}

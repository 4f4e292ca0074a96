/*
 * Holds the members of DepositProperty except RmBPLst, numbered 0 to 22. From Source onward each
 * value is one lower than in DepositProperty; for example, User is 22 here and 23 there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum DepositSlipWIPProperty
    {
        AcctId,
        AcctName,
        AcctNum,
        Amount,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        BrchName,
        CashAmt,
        ChqAmt,
        Comment,
        CurrId,
        Date,
        Dscnd,
        ID,
        JEntId,
        Posted,
        Printed,
        Source,
        SrtBy,
        TranNum,
        User,
    }
}

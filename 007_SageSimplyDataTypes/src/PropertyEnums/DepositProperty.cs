/*
 * Names deposit properties, numbered 0 to 23 in written order. RmBPLst at 19 is the only member
 * missing from DepositSlipWIPProperty, so Source, SrtBy, TranNum and User each sit one higher here
 * than there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum DepositProperty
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
        RmBPLst,
        Source,
        SrtBy,
        TranNum,
        User,
    }
}

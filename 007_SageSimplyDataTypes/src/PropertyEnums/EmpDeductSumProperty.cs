/*
 * Holds the members of EmpDeductSumLYProperty plus UseInSlip, DedPerPd and AmtHist at 3 to 5. As a
 * result AmountYTD is 6 here but 3 there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmpDeductSumProperty
    {
        CompId,
        EmpId,
        DeductID,
        UseInSlip,
        DedPerPd,
        AmtHist,
        AmountYTD,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

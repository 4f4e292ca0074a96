/*
 * Names properties numbered 0 to 14, adding Type, UseInSlip, AmtPrUnit, UnitsPrPd, PeriodHrs,
 * AmtHist and WcbRate, with AmountYTD at 9. It has no CompanyID or EmployeeID, unlike
 * EmpIncomeSumLYProperty.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmpIncomeSumProperty
    {
        CompId,
        EmpId,
        IncomeID,
        Type,
        UseInSlip,
        AmtPrUnit,
        UnitsPrPd,
        PeriodHrs,
        AmtHist,
        AmountYTD,
        WcbRate,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

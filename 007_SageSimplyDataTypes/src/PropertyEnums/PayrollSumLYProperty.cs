/*
 * Names payroll summary fields with explicit values 0 to 27.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum PayrollSumLYProperty
    {
        EmpId = 0,
        EIEarn = 1,
        QTipSales = 2,
        QTipFromSales = 3,
        QTipOther = 4,
        QTipAlloc = 5,
        QTipFederalTaxTip = 6,
        QTipTaxTip = 7,
        EmpEntDayAYtd = 8,
        EmpEntDayBYtd = 9,
        EmpEntDayCYtd = 10,
        EmpEntDayDYtd = 11,
        EmpEntDayEYtd = 12,
        UserDefinedExpAYtd = 13,
        UserDefinedExpBYtd = 14,
        UserDefinedExpCYtd = 15,
        UserDefinedExpDYtd = 16,
        UserDefinedExpEYtd = 17,
        ExtraTaxYTD = 18,
        /// <summary>
        /// PenAdj at 19, together with the later RPPRegNo and EmpCode, pushes PensionEarn to 20 and
        /// QPipEarn to 23. PayrollSumProperty has those two at 19 and 20.
        /// </summary>
        PenAdj = 19,
        PensionEarn = 20,
        RPPRegNo = 21,
        EmpCode = 22,
        QPipEarn = 23,
        AuditStamp_Date = 24,
        AuditStamp_Time = 25,
        AuditStamp_UserId = 26,
        AuditStamp_OrgId = 27
    }
}

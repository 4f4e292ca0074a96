/*
 * Names payroll summary fields numbered 0 to 24. The members from 0 to 18 match
 * PayrollSumLYProperty in name and value.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum PayrollSumProperty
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
        /// QPipEarn sits directly after PensionEarn here, so the audit-stamp group starts at 21.
        /// </summary>
        PensionEarn = 19,
        QPipEarn = 20,
        AuditStamp_Date = 21,
        AuditStamp_Time = 22,
        AuditStamp_UserId = 23,
        AuditStamp_OrgId = 24
    }
}

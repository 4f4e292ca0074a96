/*
 * Names PyYTDH fields with explicit values 0 to 24. It has the same count as PayrollSumProperty
 * and the same positions for EmpId, EIEarn and the audit-stamp group at 21 to 24.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum PyYTDHProperty
    {
        EmpId = 0,
        EIEarn = 1,
        QTSales = 2,
        QTFrSales = 3,
        QTOther = 4,
        QTAlloc = 5,
        QTFTaxTip = 6,
        QTTaxTip = 7,
        AcrDayA = 8,
        AcrDayB = 9,
        AcrDayC = 10,
        AcrDayD = 11,
        AcrDayE = 12,
        UDExpA = 13,
        UDExpB = 14,
        UDExpC = 15,
        UDExpD = 16,
        UDExpE = 17,
        ExtTax = 18,
        PenEarn = 19,
        QpipEarn = 20,
        AuditStamp_Date = 21,
        AuditStamp_Time = 22,
        AuditStamp_UserId = 23,
        AuditStamp_OrgId = 24
    }
}

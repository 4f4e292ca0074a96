/*
 * Names properties numbered 0 to 15. Besides the AuditStamp members at 7 to 10, it has Version,
 * ModDate, ModTime, UserId and OrgId at 11 to 15 as distinct members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum HistoricalDatesProperty
    {
        Id,
        FiscalStartDate,
        EarliestTransDate,
        FiscalEndDate,
        LatestTransDate,
        FiscalYearDescription,
        HistSet,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        Version,
        ModDate,
        ModTime,
        UserId,
        OrgId
    }
}

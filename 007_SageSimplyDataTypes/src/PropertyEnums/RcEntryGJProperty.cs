/*
 * Names RcEntryGJ header fields with explicit values 0 to 15. The first six, ID to Frequency,
 * appear with the same values in each of the other RcEntry header enums.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryGJProperty
    {
        ID = 0,
        NextDue = 1,
        RcEntryName = 2,
        LastPosted = 3,
        EndOfMonth = 4,
        Frequency = 5,
        Comment = 6,
        Source = 7,
        ForeignCurrency = 8,
        CurrencyUsed = 9,
        ExchRate = 10,
        AlocToAll = 11,
        AuditStamp_Date = 12,
        AuditStamp_Time = 13,
        AuditStamp_UserId = 14,
        AuditStamp_OrgId = 15,
        /// <summary>
        /// Has no number, so DateASDate is 16 and TimeASTime is 17.
        /// </summary>
        DateASDate,
        TimeASTime
    }
}

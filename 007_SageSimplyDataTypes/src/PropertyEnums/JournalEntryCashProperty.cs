/*
 * Names cash journal-entry header fields with explicit values 0 to 17. Paid at 6 puts each later
 * field one higher than in JournalEntryLYProperty, for example Currency is 7 here and 6 there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JournalEntryCashProperty
    {
        ID = 0,
        JourDate = 1,
        Module = 2,
        Type = 3,
        Source = 4,
        Comment = 5,
        Paid = 6,
        Currency = 7,
        ExchRate = 8,
        RecId = 9,
        PymtClass = 10,
        Comment2 = 11,
        Cmt2Date = 12,
        CompId = 13,
        AuditStamp_Date = 14,
        AuditStamp_Time = 15,
        AuditStamp_UserId = 16,
        AuditStamp_OrgId = 17,
        /// <summary>
        /// Has no number, so Date is 18.
        /// </summary>
        Date
    }
}

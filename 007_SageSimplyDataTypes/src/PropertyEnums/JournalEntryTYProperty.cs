/*
 * Names journal-entry header fields 0 to 20 with the same names and values as
 * JournalEntryLYProperty. A cast between the two enums therefore lands on the member of the same
 * name.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JournalEntryTYProperty
    {
        ID = 0,
        JourDate = 1,
        Module = 2,
        Type = 3,
        Source = 4,
        Comment = 5,
        Currency = 6,
        ExchRate = 7,
        RecId = 8,
        PymtClass = 9,
        Comment2 = 10,
        Cmt2Date = 11,
        Exported = 12,
        CompId = 13,
        IsAccountantEntry = 14,
        EImport = 15,
        AuditStamp_Date = 16,
        AuditStamp_Time = 17,
        AuditStamp_UserId = 18,
        AuditStamp_OrgId = 19,
        IsPostedAfterYrEnd = 20
    }
}

/*
 * Names journal-entry header fields with explicit values 0 to 20. IsPostedAfterYrEnd comes after
 * the audit-stamp group and takes 20.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JournalEntryLYProperty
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

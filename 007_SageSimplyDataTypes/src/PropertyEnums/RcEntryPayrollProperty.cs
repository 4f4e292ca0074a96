/*
 * Names RcEntryPayroll header fields with explicit values 0 to 44, followed by one unnumbered
 * member.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryPayrollProperty
    {
        ID = 0,
        NextDue = 1,
        RcEntryName = 2,
        LastPosted = 3,
        EndOfMonth = 4,
        Frequency = 5,
        EmpId = 6,
        PrdEnd = 7,
        Auto = 8,
        Que = 9,
        DistMth = 10,
        BankActId = 11,
        AcctDptId = 12,
        /// <summary>
        /// Runs of five members follow one another. UDExpA to UDExpE take 13 to 17 and their
        /// 1-suffixed forms take 18 to 22, then EntEarn, EntRele and Entitle start at 25, 30 and
        /// 35.
        /// </summary>
        UDExpA = 13,
        UDExpB = 14,
        UDExpC = 15,
        UDExpD = 16,
        UDExpE = 17,
        UDExpA1 = 18,
        UDExpB1 = 19,
        UDExpC1 = 20,
        UDExpD1 = 21,
        UDExpE1 = 22,
        EntHrs = 23,
        EntHrs1 = 24,
        EntEarnA = 25,
        EntEarnB = 26,
        EntEarnC = 27,
        EntEarnD = 28,
        EntEarnE = 29,
        EntReleA = 30,
        EntReleB = 31,
        EntReleC = 32,
        EntReleD = 33,
        EntReleE = 34,
        EntitleA = 35,
        EntitleB = 36,
        EntitleC = 37,
        EntitleD = 38,
        EntitleE = 39,
        DDeposit = 40,
        AuditStamp_Date = 41,
        AuditStamp_Time = 42,
        AuditStamp_UserId = 43,
        AuditStamp_OrgId = 44,
        /// <summary>
        /// Follows AuditStamp_OrgId, so PId is 45.
        /// </summary>
        PId
    }
}

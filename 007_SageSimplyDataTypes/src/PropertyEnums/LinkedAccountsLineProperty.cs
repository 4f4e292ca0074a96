/*
 * Names linked-account line fields with explicit values 0 to 45. CompId and LineNum come first,
 * then a run of AcN-prefixed members from 2 to 41, then the audit-stamp group at 42 to 45.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum LinkedAccountsLineProperty
    {
        CompId = 0,
        LineNum = 1,
        /// <summary>
        /// Every member is numbered explicitly, so adding a member in the middle leaves the later
        /// values unchanged unless they are edited too.
        /// </summary>
        AcNcashV = 2,
        AcNcashC = 3,
        AcNcashE = 4,
        AcNaccRec = 5,
        AcNaccPay = 6,
        AcNholOwe = 7,
        AcNqTipPy = 8,
        AcNretErn = 9,
        AcNcurErn = 10,
        AcNFrRev = 11,
        AcNsalDis = 12,
        AcNFrExp = 13,
        AcNuicExp = 14,
        AcNcppExp = 15,
        AcNqppExp = 16,
        AcNwcbExp = 17,
        AcNqHipEx = 18,
        AcNehtExp = 19,
        AcNadcExp = 20,
        AcNpurDis = 21,
        AcNinvAdj = 22,
        AcNTkDuty = 23,
        AcNActCon = 24,
        AcNinTran = 25,
        AcNPrePyC = 26,
        AcNPrePay = 27,
        AcNPrePyP = 28,
        AcNUExpAP = 29,
        AcNUExpBP = 30,
        AcNUExpCP = 31,
        AcNUExpDP = 32,
        AcNUExpEP = 33,
        AcNUExpAE = 34,
        AcNUExpBE = 35,
        AcNUExpCE = 36,
        AcNUExpDE = 37,
        AcNUExpEE = 38,
        AcNRQPay = 39,
        AcNRQBank = 40,
        AcNQpipEx = 41,
        AuditStamp_Date = 42,
        AuditStamp_Time = 43,
        AuditStamp_UserId = 44,
        AuditStamp_OrgId = 45
    }
}

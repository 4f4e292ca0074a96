/*
 * Names RcEntryPur header fields with explicit values 0 to 44, followed by four unnumbered
 * members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryPurProperty
    {
        ID = 0,
        NextDue = 1,
        RcEntryName = 2,
        LastPosted = 3,
        EndOfMonth = 4,
        Frequency = 5,
        VenId = 6,
        Contact = 7,
        Address1 = 8,
        Address2 = 9,
        Address3 = 10,
        Address4 = 11,
        /// <summary>
        /// ShipTo1 to ShipTo6 take 12 to 17.
        /// </summary>
        ShipTo1 = 12,
        ShipTo2 = 13,
        ShipTo3 = 14,
        ShipTo4 = 15,
        ShipTo5 = 16,
        ShipTo6 = 17,
        CashPur = 18,
        OneTime = 19,
        PO = 20,
        Quote = 21,
        PdByCash = 22,
        PdByCC = 23,
        DiscPer = 24,
        DiscDay = 25,
        NetDay = 26,
        DiscAmt = 27,
        Shipper = 28,
        CCName = 29,
        UseFCurr = 30,
        CurrncyId = 31,
        ExchRate = 32,
        BankActId = 33,
        OneTmName = 34,
        StoreDuty = 35,
        BankDptId = 36,
        AlocToAll = 37,
        InvLocId = 38,
        TmplType = 39,
        LangPref = 40,
        AuditStamp_Date = 41,
        AuditStamp_Time = 42,
        AuditStamp_UserId = 43,
        AuditStamp_OrgId = 44,
        /// <summary>
        /// Has no number, so tDate is 45, tTime 46, userId 47 and orgId 48. These lower-case names
        /// are separate members from the AuditStamp ones above.
        /// </summary>
        tDate,
        tTime,
        userId,
        orgId
    }
}

/*
 * Names RcEntrySal header fields with explicit values 0 to 49.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntrySalProperty
    {
        ID = 0,
        NextDue = 1,
        RcEntryName = 2,
        LastPosted = 3,
        EndOfMonth = 4,
        Frequency = 5,
        CusId = 6,
        Comment = 7,
        Contact = 8,
        Address1 = 9,
        Address2 = 10,
        Address3 = 11,
        Address4 = 12,
        /// <summary>
        /// ShipTo1 to ShipTo6 take 13 to 18, one higher than in RcEntryPurProperty, because Comment
        /// at 7 comes before Contact.
        /// </summary>
        ShipTo1 = 13,
        ShipTo2 = 14,
        ShipTo3 = 15,
        ShipTo4 = 16,
        ShipTo5 = 17,
        ShipTo6 = 18,
        CashSale = 19,
        OneTime = 20,
        Comment1 = 21,
        ShipTo = 22,
        SO = 23,
        Quote = 24,
        PdByCash = 25,
        PdByCC = 26,
        DiscPer = 27,
        DiscDay = 28,
        NetDay = 29,
        DiscAmt = 30,
        Shipper = 31,
        CCName = 32,
        UseFCurr = 33,
        CurrncyId = 34,
        ExchRate = 35,
        BankActId = 36,
        OneTmName = 37,
        BankDptId = 38,
        PaidByWeb = 39,
        SoldBy = 40,
        AlocToAll = 41,
        InvLocId = 42,
        TmplType = 43,
        AddrId = 44,
        LangPref = 45,
        /// <summary>
        /// The audit-stamp group takes 46 to 49, after AddrId at 44 and LangPref at 45.
        /// </summary>
        AuditStamp_Date = 46,
        AuditStamp_Time = 47,
        AuditStamp_UserId = 48,
        AuditStamp_OrgId = 49
    }
}

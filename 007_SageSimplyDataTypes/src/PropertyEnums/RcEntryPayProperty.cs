/*
 * Names RcEntryPay header fields with explicit values 0 to 28.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryPayProperty
    {
        ID = 0,
        NextDue = 1,
        RcEntryName = 2,
        LastPosted = 3,
        EndOfMonth = 4,
        Frequency = 5,
        /// <summary>
        /// The fields from VenId at 6 to AlocToAll at 24 follow the shared ID-to-Frequency prefix,
        /// and the audit-stamp group then takes 25 to 28.
        /// </summary>
        VenId = 6,
        Name = 7,
        Contact = 8,
        Address1 = 9,
        Address2 = 10,
        Address3 = 11,
        Address4 = 12,
        Comment = 13,
        CCName = 14,
        CashPay = 15,
        OneTime = 16,
        PdByCash = 17,
        PdByCC = 18,
        UseFCurr = 19,
        CurrncyId = 20,
        ExchRate = 21,
        BankId = 22,
        BankDptId = 23,
        AlocToAll = 24,
        AuditStamp_Date = 25,
        AuditStamp_Time = 26,
        AuditStamp_UserId = 27,
        AuditStamp_OrgId = 28
    }
}

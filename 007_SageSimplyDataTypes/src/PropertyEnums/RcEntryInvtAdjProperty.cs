/*
 * Names RcEntryInvtAdj header fields 0 to 15. After Source at 7 come AlocToAll, InvAdj, InvLocId
 * and LocIdTO at 8 to 11, then the audit-stamp group at 12 to 15.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryInvtAdjProperty
    {
        ID = 0,
        NextDue = 1,
        RcEntryName = 2,
        LastPosted = 3,
        EndOfMonth = 4,
        Frequency = 5,
        Comment = 6,
        Source = 7,
        AlocToAll = 8,
        InvAdj = 9,
        InvLocId = 10,
        LocIdTO = 11,
        AuditStamp_Date = 12,
        AuditStamp_Time = 13,
        AuditStamp_UserId = 14,
        AuditStamp_OrgId = 15
    }
}

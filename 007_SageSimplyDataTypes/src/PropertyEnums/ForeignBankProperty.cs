/*
 * Names properties numbered 0 to 7: Module, CurrncyId, AcctId and AcctDptId at 0 to 3, then the
 * AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ForeignBankProperty
    {
        Module,
        CurrncyId,
        AcctId,
        AcctDptId,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}

/*
 * Names file properties numbered 0 to 10, from IsAccountantCopyDB at 0 to Vers at 10, with no
 * AuditStamp members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum FileVerProperty
    {
        IsAccountantCopyDB,
        DataType,
        DBResrvd,
        DBRsrvd2,
        DBRsrvd3,
        DBRsrvd4,
        DBType,
        Id,
        RelNum,
        Sample,
        Vers
    }
}

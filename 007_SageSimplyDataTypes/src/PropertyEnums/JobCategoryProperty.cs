/*
 * Names job category fields with explicit values 0 to 10, listed in alphabetical order. The
 * audit-stamp group therefore sits at 1 to 4, not at the end.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JobCategoryProperty
    {
        Active = 0,
        AuditStamp_Date = 1,
        AuditStamp_Time = 2,
        AuditStamp_UserId = 3,
        AuditStamp_OrgId = 4,
        Editable = 5,
        ID = 6,
        InTimeSlips = 7,
        IsSales = 8,
        Name = 9,
        NameF = 10
    }
}

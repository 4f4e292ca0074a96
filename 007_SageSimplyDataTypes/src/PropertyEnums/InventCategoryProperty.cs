/*
 * Names inventory category fields with explicit values 0 to 6, followed by two unnumbered members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InventCategoryProperty
    {
        Id = 0,
        CategoryName = 1,
        CategoryNameF = 2,
        AuditStamp_Date = 3,
        AuditStamp_Time = 4,
        AuditStamp_UserId = 5,
        AuditStamp_OrgId = 6,
        /// <summary>
        /// Takes the next value after AuditStamp_OrgId, so CategoryNameForeign is 7 and
        /// AuditOrganizationId is 8.
        /// </summary>
        CategoryNameForeign,
        AuditOrganizationId
    }
}

/*
 * Gives the fields of an inventory user-defined record fixed int values from 0 to 14, and every
 * member is numbered explicitly.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InventUDFProperty
    {
        /// <summary>
        /// Zero, so default(InventUDFProperty) is ID.
        /// </summary>
        ID = 0,
        UsrDfnd1 = 1,
        UsrDfnd2 = 2,
        UsrDfnd3 = 3,
        UsrDfnd4 = 4,
        UsrDfnd5 = 5,
        PopInfo1 = 6,
        PopInfo2 = 7,
        PopInfo3 = 8,
        PopInfo4 = 9,
        PopInfo5 = 10,
        AuditStamp_Date = 11,
        AuditStamp_Time = 12,
        AuditStamp_UserId = 13,
        AuditStamp_OrgId = 14
    }
}

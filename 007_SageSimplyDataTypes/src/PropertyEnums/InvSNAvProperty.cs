/*
 * Names five properties numbered 0 to 4, with InventId first and BOM last, and no AuditStamp
 * members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvSNAvProperty
    {
        InventId,
        SerialNum,
        InvSNumId,
        Status,
        BOM,
    }
}

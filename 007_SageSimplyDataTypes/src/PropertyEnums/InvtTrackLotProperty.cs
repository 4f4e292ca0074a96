/*
 * Names the four lot-tracking fields, numbered 0 to 3 in order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvtTrackLotProperty
    {
        ITRecId = 0,
        LineNum = 1,
        LotId = 2,
        Qty = 3
    }
}

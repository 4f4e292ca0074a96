/*
 * Names six serial-number tracking fields, numbered 0 to 5 in order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InvtTrackSerialNumProperty
    {
        ITRecId = 0,
        LineNum = 1,
        LotId = 2,
        SerialNumId = 3,
        Status = 4,
        NotRpt = 5
    }
}

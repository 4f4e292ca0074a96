/*
 * Names five properties, from ITRecId at 0 to Amount at 4, with two line numbers, LineNumAc and
 * LineNumPj, at 1 and 2.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ITLULiPProperty
    {
        ITRecId,
        LineNumAc,
        LineNumPj,
        ProjId,
        Amount,
    }
}

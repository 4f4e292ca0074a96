/*
 * Names six properties numbered 0 to 5, with ITRecId and LineNum first, then TaxAuth, Exempt,
 * TaxAmt and DeptId.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ITLULiTProperty
    {
        ITRecId,
        LineNum,
        TaxAuth,
        Exempt,
        TaxAmt,
        DeptId,
    }
}

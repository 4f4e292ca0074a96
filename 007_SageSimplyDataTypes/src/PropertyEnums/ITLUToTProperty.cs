/*
 * Names four properties numbered 0 to 3: ITRecId, TaxAuth, TaxAmt and NonRef.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ITLUToTProperty
    {
        ITRecId,
        TaxAuth,
        TaxAmt,
        NonRef,
    }
}

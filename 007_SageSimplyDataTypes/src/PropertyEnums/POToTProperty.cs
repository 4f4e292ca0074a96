/*
 * Numbered 0 to 3, followed by the unnumbered POId and TaxAmount as 4 and 5.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum POToTProperty
    {
        RecordId = 0,
        TaxAuth = 1,
        TaxAmt = 2,
        NonRef = 3,
        POId,
        TaxAmount
    }
}

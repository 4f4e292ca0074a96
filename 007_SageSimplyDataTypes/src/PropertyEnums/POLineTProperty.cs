/*
 * Names POLineT fields numbered 0 to 5. PORecId has no number, so it is 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum POLineTProperty
    {
        RecordId = 0,
        LineNum = 1,
        taxAuth = 2,
        Exempt = 3,
        TaxAmtDef = 4,
        TaxAmount = 5,
        PORecId
    }
}

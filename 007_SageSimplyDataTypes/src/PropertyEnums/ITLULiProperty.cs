/*
 * Names properties numbered 0 to 18: ITRecId at 0 and LineNum at 1, followed by Item through
 * TSLine, and ending with BasePrice at 17 and LineDisc at 18.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ITLULiProperty
    {
        ITRecId,
        LineNum,
        Item,
        Units,
        UnitType,
        Desc,
        AmtInclTx,
        Ordered,
        Remaining,
        Price,
        DutyPer,
        DutyAmt,
        Freight,
        TaxCode,
        TaxRev,
        TaxAmt,
        TSLine,
        BasePrice,
        LineDisc,
    }
}

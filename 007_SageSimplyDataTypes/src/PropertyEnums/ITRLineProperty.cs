/*
 * Names properties numbered 0 to 20, with ITRecId at 0 and LineNum at 1. BasePrice (18) and
 * LineDisc (19) share names with ITLULiProperty members numbered 17 and 18 there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ITRLineProperty
    {
        ITRecId,
        LineNum,
        Source,
        InventId,
        AcctId,
        Qty,
        Price,
        Amt,
        Cost,
        Rev,
        TsfIn,
        VarLine,
        Reversal,
        Service,
        AcctDptId,
        InvLocId,
        DefPrc,
        PrcListId,
        BasePrice,
        LineDisc,
        DefBsPric,
    }
}

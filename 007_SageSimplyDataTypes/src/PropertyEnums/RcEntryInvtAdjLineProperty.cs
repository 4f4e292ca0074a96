/*
 * Names RcEntryInvtAdj line fields with explicit values 0 to 12, and AcctDptId closes the list at
 * 12.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryInvtAdjLineProperty
    {
        RCAdjId = 0,
        LineNum = 1,
        InventId = 2,
        Quantity = 3,
        AcctId = 4,
        Amt = 5,
        AcctInteg = 6,
        CalcAmt = 7,
        UnitDef = 8,
        UnitType = 9,
        UnitRel = 10,
        Unit = 11,
        AcctDptId = 12
    }
}

/*
 * Names RcEntrySal line fields with explicit values 0 to 26. Members it shares with
 * RcEntryPurLineProperty sit at other positions, for example Quantity is 14 here and 3 there, so a
 * cast between the two does not keep the member name.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntrySalLineProperty
    {
        RCSalId = 0,
        LineNum = 1,
        InventId = 2,
        Desc = 3,
        InvItem = 4,
        UnitDef = 5,
        DescDef = 6,
        PriceDef = 7,
        AcctDef = 8,
        Service = 9,
        PartCode = 10,
        UnitType = 11,
        UnitRel = 12,
        Units = 13,
        Quantity = 14,
        TaxCode = 15,
        Freight = 16,
        Price = 17,
        Amount = 18,
        AcctId = 19,
        Ordered = 20,
        Remaining = 21,
        AcctDptId = 22,
        PrcListId = 23,
        BasePrice = 24,
        LineDisc = 25,
        BsPricDef = 26
    }
}

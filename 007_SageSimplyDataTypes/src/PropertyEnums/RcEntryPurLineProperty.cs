/*
 * Names RcEntryPur line fields with explicit values 0 to 24. It also has PriceDef, UnitDef,
 * DescDef, Service and UnitRel, which POLineProperty lacks, so shared names sit at other values,
 * for example Desc is 18 here and 9 there.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryPurLineProperty
    {
        RCPurId = 0,
        LineNum = 1,
        InventId = 2,
        Quantity = 3,
        Ordered = 4,
        Remaining = 5,
        Price = 6,
        Amount = 7,
        AcctId = 8,
        InvItem = 9,
        PriceDef = 10,
        UnitDef = 11,
        DescDef = 12,
        Service = 13,
        PartCode = 14,
        UnitType = 15,
        UnitRel = 16,
        Units = 17,
        Desc = 18,
        TaxAmt = 19,
        TaxCode = 20,
        Freight = 21,
        DutyPer = 22,
        DutyAmt = 23,
        AcctDptId = 24
    }
}

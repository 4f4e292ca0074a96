/*
 * Names PO line fields with explicit values 0 to 22 and no audit-stamp group. InvLocId at 21 and
 * DefPrc at 22 close the list.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum POLineProperty
    {
        OrderId = 0,
        LineNum = 1,
        InventId = 2,
        PartCode = 3,
        Quantity = 4,
        Ordered = 5,
        Remaining = 6,
        Units = 7,
        UnitType = 8,
        Desc = 9,
        Price = 10,
        TaxAmt = 11,
        TaxCode = 12,
        TaxRev = 13,
        HaveFreight = 14,
        Amount = 15,
        AcctId = 16,
        InvItem = 17,
        DutyPer = 18,
        DutyAmt = 19,
        AcctDptId = 20,
        InvLocId = 21,
        DefPrc = 22
    }
}

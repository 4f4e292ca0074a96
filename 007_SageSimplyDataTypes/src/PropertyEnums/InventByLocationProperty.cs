/*
 * Names the fields of an inventory-by-location record as int enum values. The explicitly numbered
 * members run from 0 to 14 with no gaps.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum InventByLocationProperty
    {
        InventId = 0,
        InvLocId = 1,
        InStock = 2,
        CostStk = 3,
        OrderPt = 4,
        LastCost = 5,
        QtyOnOrd = 6,
        LastPPrce = 7,
        QOnSalOrd = 8,
        HInStock = 9,
        HCostStk = 10,
        AuditStamp_Date = 11,
        AuditStamp_Time = 12,
        AuditStamp_UserId = 13,
        AuditStamp_OrgId = 14,
        /// <summary>
        /// Members without a number continue from the one before, so Date is 15, Time 16, UserId 17
        /// and OrgId 18.
        /// </summary>
        Date,
        Time,
        UserId,
        OrgId
    }
}

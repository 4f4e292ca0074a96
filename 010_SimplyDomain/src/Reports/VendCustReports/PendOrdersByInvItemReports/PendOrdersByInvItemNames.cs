namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
    /// <summary>The column IDs the pending-orders-by-item builders use, under the names of PendOrdersByInvItemColumns.</summary>
    public static class Columns
    {
        public const int Pend_Orders_Name = 0; // PendOrdersByInvItemColumns.Name
        public const int Pend_Orders_LocationName = 3; // .Location
        public const int Pend_Orders_Order_Unit_Qty = 4; // .BackOrderQtyInOrdUnit
        public const int Pend_Orders_Order_Unit = 5; // .OrderUnit
        public const int Pend_Orders_BSUOMQty = 6; // .BackOrdQtyBuySellUnit
        public const int Pend_Orders_BSUOM = 7; // .BuySellUnit
        public const int Pend_Orders_Cur = 8; // .CurrencyCode
        public const int Pend_Orders_Amt = 9; // .PendingAmt
        /// <summary>The item count is kept under the item name column.</summary>
        public const int Pend_Orders_Count = 10; // .ItemName
    }

    /// <summary>Sort/filter field IDs: the name, then (detail) the order number and date, numbered from 1 after the "None" field.</summary>
    public enum PendOrdersByInvItemSortFiterColumns : short
    {
        VCName = 1,
        OrderNum = 2,
        Date = 3
    }

    /// <summary>The unit the buy/sell quantity column is in (InventUnitsSupport.CreateToUnitHelper: 2 buying, 3 selling).</summary>
    public static class QtyRow
    {
        public const short BUYUNIT = 2;
        public const short SELLUNIT = 3;
    }

    /// <summary>The report IDs of the two reports, summary and detail (ReportTypeIDs pairs 366/367 and 368/369).</summary>
    public static class Common
    {
        public enum ReportId
        {
            PendPoByItm = ReportTypeIDs.PendPurOrderByInvItem,
            PendPoByItmDetail = ReportTypeIDs.PendPurOrderByInvItem + 1,
            PendSoByItm = ReportTypeIDs.PendSalOrderByInvItem,
            PendSoByItmDetail = ReportTypeIDs.PendSalOrderByInvItem + 1
        }
    }

    /// <summary>The company's inventory key (CompOther.InvWhichKey): 2 is the item number (part code).</summary>
    public enum InvKey
    {
        Description = 1,
        PartCode = 2
    }

    /// <summary>The sort radio button (RadioBtn1): by number; not knowable, the first choice.</summary>
    public static class Sort
    {
        public const short BY_NUM = 1;
    }

    /// <summary>The group-by-location radio button (RadioBtn3), as InvtSelectFromWithLocation numbers it.</summary>
    public static class GroupByLocRdBtn
    {
        public const short NOGROUPING = 1; // InvtSelectFromWithLocation.GROUPBYNONE
    }

    /// <summary>Pseudo location IDs of the location list: every location (-1, the all-items marker).</summary>
    public enum SPECLOCS
    {
        ALLLOCS = -1
    }

    /// <summary>
    /// The item types of the selection (InvtSelectFrom.InventoryType: 1 by asset account, 2 items,
    /// 3 items and services, 4 all, 5 by category). Which choice each name is, is not knowable from the
    /// code; they are given the selection's types so that a stored radio value (InventoryClassValues)
    /// and the type it stands for are the same number, as the options' default sets one from the other.
    /// </summary>
    public static class InventoryItemType
    {
        public const short Stock = 1;
        public const short Active = 2;
        public const short Both = 3;
        public const short All = 4;
        public const short Inactive = 5;
    }

    /// <summary>The stored item type radio values (RadioBtn2), the same numbers as InventoryItemType.</summary>
    public static class InventoryClassValues
    {
        public const short STOCK = InventoryItemType.Stock;
        public const short ACTIVE = InventoryItemType.Active;
        public const short ALL = InventoryItemType.All;
        public const short INACTIVE = InventoryItemType.Inactive;
    }
}

namespace Simply.Domain.Reports.InventoryReports
{
    /// <summary>
    /// Item ids of the sales lines that are not items: a line without an item (misc sales, shown
    /// as non-inventory) keeps id 0, and every other id of 0 or below (freight) becomes -1.
    /// </summary>
    public enum InvtSalesSpecialIDs
    {
        MiscSales = 0,
        NonInventOrFreight = -1
    }

    /// <summary>
    /// The groups of the sales summary reports, in the order they are shown.
    /// </summary>
    public enum InvtSalesSummaryCategory
    {
        Inventory = 0,
        Service = 1,
        Misc = 2,
        Freight = 3
    }

    /// <summary>
    /// The order of the sales detail reports: item lines first, then misc sales.
    /// </summary>
    public enum InvtSalesDetailCategory
    {
        Inventory = 0,
        Misc = 1
    }
}

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
    /// <summary>The item type radio button values of the statistics options, in the numbers of InvtSelectFrom's item types.</summary>
    public enum InventoryType : short
    {
        ONLY_INVENTORY = 2 // InvtSelectFrom.INVENTTYPE_INVENTORY
    }

    /// <summary>The item types the selection (InvtSelectFrom.InventoryType) is compared with: the service items.</summary>
    public enum InvTypeBasedInvtSelect : short
    {
        ONLY_SERVICE = 3 // InvtSelectFrom.INVENTTYPE_SERVICE
    }
}

namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    /// <summary>The report-on choice of the synopsis/statistics options (ReportOnAsAt.AsAtSelection): the latest transaction (today) or an as-at date.</summary>
    public enum AsAtSelectionType : short
    {
        Today = Support.ReportOnAsAt.LATESTTRANSVALUE,
        DateAsAt = Support.ReportOnAsAt.ASATVALUE
    }

    /// <summary>The item selection radio buttons: Stock is the inventory items (InvtSelectFrom.INVENTTYPE_INVENTORY).</summary>
    public enum InventSelectRdBtnOptions : short
    {
        Stock = 2 // InvtSelectFrom.INVENTTYPE_INVENTORY
    }
}

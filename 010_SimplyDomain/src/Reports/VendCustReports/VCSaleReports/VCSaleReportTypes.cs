using Simply.Domain.Reports.InventoryReports;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    /// <summary>
    /// Report type ids of the vendor purchases and customer sales reports (the ids the report
    /// centre lists them under).
    /// </summary>
    public enum ReportTypesInt
    {
        VendSaleDetail = 250,
        CustSaleDetail = 254,
        CustSaleSummary = 326,
        VendSaleSummary = 327
    }

    /// <summary>
    /// The item types these reports select on: stock (inventory) items and labor (service) items.
    /// </summary>
    public enum InventoryTypes : short
    {
        Stock = InvtSelectFrom.INVENTTYPE_INVENTORY,
        Labor = InvtSelectFrom.INVENTTYPE_SERVICE
    }
}

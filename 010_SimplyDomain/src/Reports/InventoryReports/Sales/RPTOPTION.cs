namespace Simply.Domain.Reports.InventoryReports.Sales
{
    /// <summary>
    /// Sort and filter field IDs of the inventory sales detail report, counted from 1 in the
    /// order InvtSalesDetSortFilter adds them.
    /// </summary>
    public enum RPTOPTION
    {
        RPTOPTN_INVSALE_DATE = 1,
        RPTOPTN_INVSALE_SOURCE,
        RPTOPTN_INVSALE_JNUM,
        RPTOPTN_INVSALE_QTY,
        RPTOPTN_INVSALE_REV,
        RPTOPTN_INVSALE_COGS,
        RPTOPTN_INVSALE_PROFIT,
        RPTOPTN_INVSALE_MARGIN
    }
}

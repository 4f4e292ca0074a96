namespace Simply.Domain.Reports.InventoryReports.Support
{
    /// <summary>Keys of the report option strings (rpt_options) the inventory columns read.</summary>
    public static class RPTOPTN
    {
        public const string RPTOPTN_INVSYN_ITEM = "RPTOPTN_INVSYN_ITEM";
        public const string RPTCOL_INVSALESUM_ITEMNO = "RPTCOL_INVSALESUM_ITEMNO";
        public const string RPTCOL_INVSALESUM_DESC = "RPTCOL_INVSALESUM_DESC";
    }
}

namespace Simply.Domain.Reports
{
    /// <summary>
    /// Option slots the report option dialogs set on the saved options record (check box IDs) and the
    /// "all records" marker of an ID list.
    /// SELDorAllInteger is the -1 entry SelectCategory reads as "every item". IncludeHistoryOn is
    /// check box 4 (VCOverdueReportOptions.IncludeHistoryDiff). The check box slots 1, 2, 4 and 5 are
    /// taken by the aged/overdue options; the rest are not knowable from the code and are numbered in
    /// the order the code lists them, from the first free slot (3).
    /// </summary>
    public static class ReportOptionsController
    {
        public const int SELDorAllInteger = -1;
        public const int IncludeHistoryOn = 4;
        public const int Columns14To16ON = 3;
        public const int LimitPerVCOn = 6;
        public const int ZeroBalanceOn = 7;
        public const int SummaryOn = 8;
    }

    /// <summary>Report type IDs the code names (the report list in ReportItem: 252 is the customer aged report).</summary>
    public enum REPORT_IDS
    {
        VC_AGEDREPORT_CUST = 252
    }
}

namespace Simply.Domain.Reports
{
    /// <summary>Markers an ID list holds in place of real IDs: ALL is the -1 "every item" entry SelectCategory reads.</summary>
    public enum PSUEDO_SELECTIONS
    {
        ALL = ReportOptionsController.SELDorAllInteger
    }

    /// <summary>
    /// Report IDs of the menu commands the sales-by-salesperson reports open. The by-item IDs are the
    /// ones the report list and shortcuts give (398 summary, 399 detail); the by-customer ones are not
    /// in the code and follow them (400, 401).
    /// </summary>
    public enum MainMenuCommands
    {
        REPORT_SALESPERSON_BYITEM_SUMM = 398,
        REPORT_SALESPERSON_BYITEM_DET = 399,
        REPORT_SALESPERSON_BYCUST_SUMM = 400,
        REPORT_SALESPERSON_BYCUST_DET = 401
    }
}

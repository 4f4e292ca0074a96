namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    /// <summary>
    /// The general ledger report's currency choice (ShowForeign): GeneralLedgerOptionsModel.SHOWLOCAL,
    /// SHOWFOR and SHOWSRC (each amount in its own currency).
    /// </summary>
    public enum ShowCurrencyType
    {
        HomeOnly = 0,
        HomeAndBase = 1,
        ForeignOnly = 2
    }

    /// <summary>
    /// The general ledger report's order (SortBy): SORTBYTRANSNUM and SORTBYDATE.
    /// </summary>
    public enum GLSortByType : short
    {
        TransactionNumber = 1,
        Date = 2
    }

    /// <summary>
    /// The general ledger report's comments (CommentType): SHOWTRANSCOMMENT and SHOWLINECOMMENT.
    /// </summary>
    public enum GLCommentType : short
    {
        Transaction = 1,
        Line = 2
    }

    /// <summary>
    /// Special ids in a report's selected items: All (-1) selects every item.
    /// </summary>
    public enum SpecialRecordsType
    {
        All = Sage.Simply.Domain.Entities.ReferenceValues.ReportSelectionListId.All
    }
}

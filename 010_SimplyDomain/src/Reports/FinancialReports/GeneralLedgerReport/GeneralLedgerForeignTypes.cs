namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    /// <summary>
    /// The currency choices of the general ledger (GeneralLedgerOptionsModel.ShowForeign) as the
    /// section builders name them.
    /// </summary>
    public static class DisplayForForeignCurrencyType
    {
        public const int SuppressForeign = GeneralLedgerOptionsModel.SHOWLOCAL;
        public const int ShowForeign = GeneralLedgerOptionsModel.SHOWFOR;
    }

    /// <summary>
    /// The currency choices of the general ledger as the report info names them: home and
    /// foreign amounts, or each amount in its own currency.
    /// </summary>
    public static class HomeOrForeign
    {
        public const int FOREIGNONLY = GeneralLedgerOptionsModel.SHOWFOR;
        public const int HOMEORFOREIGN = GeneralLedgerOptionsModel.SHOWSRC;
    }
}

namespace Simply.Domain.Reports.ListModels
{
    /// <summary>
    /// The currency choices of a ledger report (the options' ShowForeign; the values of
    /// GeneralLedgerOptionsModel.SHOWLOCAL, SHOWFOR and SHOWSRC).
    /// </summary>
    public class ForeignCurrencyListModel
    {
        public enum SelectedCurrencies : short
        {
            HomeCurrency = 0,
            HomeAndForeignCurrencies = 1,
            CurrencyOfEach = 2
        }
    }
}

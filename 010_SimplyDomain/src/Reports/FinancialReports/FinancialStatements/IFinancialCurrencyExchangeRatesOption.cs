/*
 * Two flags shared by report exchange-rate options, extended two ways. The basic form adds a
 * single exchange rate and the IExchangeRateModel contract, while the pro form exposes a rates
 * model and an update event.
 */
using Simply.Domain.CurrencyUtils;
using Simply.Domain.Reports.Support;
using System;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public interface IFinancialCurrencyExchangeRatesOption
    {
        bool RevalueCurrencies { get; set; }
        bool DoExchRateUpdate { get; set; }
    }

    public interface IFinancialCurrencyExchangeRatesOptionBasic : 
        IFinancialCurrencyExchangeRatesOption, IExchangeRateModel
    {
        double ExchangeRate { get; set; }
    }

    public interface IFinancialCurrencyExchangeRatesOptionPro : 
        IFinancialCurrencyExchangeRatesOption
    {
        event EventHandler ExchRatesUpdated;
        CurrencyExchangeRatesModel ExchangeRatesModel { get; }
    }
}

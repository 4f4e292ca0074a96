using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;

namespace Simply.Domain.Journals
{
    /// <summary>
    /// This interface is to be implemented by Journal View Model classes that support currency.
    /// </summary>
    public interface IJournalWithCurrency
    {
        /// <summary>
        /// This is used to set/get the header date of the journal.
        /// </summary>
        SimplyDate Date
        {
            // Implementers may need the header date to pick an exchange rate.
            set;
            get;
        }

        /// <summary>
        /// Get the attribute object to do conversion between multipliers and exchange rate
        /// </summary>
        JournalCurrencyUtil CurrencyUtil
        {
            // Converts between multipliers and exchange rates for this journal.
            get;
        }

        /// <summary>
        /// Return the current journal header object so that journal module can set its data related with currency
        /// </summary>
        JourEdit JourEditRec { set; get; }

        /// <summary>
        /// Return true if the given currency is OK to change. There should be no circumstance to return false.
        /// </summary>
        /// <param name="newCurrency"></param>
        /// <returns></returns>
        bool ValidNewCurrency(CurrencyInfo newCurrency);

        /// <summary>
        /// Function to be run whenever the currency changes. For example it might need to update the exchange rate,
        /// reload journal entries, update specific fields, etc. depending on the module.
        /// </summary>
        void AfterCurrencyChanged();

        /// <summary>
        /// Function to be run whenever the exchange rate changes. For example, it will update foreign amounts,
        /// converted amounts, etc. depending on module.
        /// </summary>
        void AfterExchRateChanged();
    }
}

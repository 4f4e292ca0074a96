using Sage.Simply.Domain.Entities;

namespace Simply.Domain.CurrencyUtils
{
    /// <summary>
    /// Public interface implemented by models that use an exchange rate
    /// </summary>
    public interface IExchangeRateModel
    {
        /// <summary>
        /// Return the given CurrencyInfo object
        /// </summary>
        CurrencyInfo CurrencyUsed
        {
            get;
        }
    }
}

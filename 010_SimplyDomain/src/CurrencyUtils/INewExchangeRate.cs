/*
 * One-method contract: GetNewExchRate receives a NewExchRateModel and returns a bool.
 */
namespace Simply.Domain.CurrencyUtils
{
    public interface INewExchangeRate
    {
        bool GetNewExchRate(NewExchRateModel model);
    }
}

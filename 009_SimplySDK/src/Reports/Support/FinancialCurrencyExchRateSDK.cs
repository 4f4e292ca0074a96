/*
 * Reads and writes exchange rates in a report's currency exchange rates model, finding each entry
 * by its description. Entries are handled through reflection, reading their Description and
 * ExchangeRate properties by name, so their type is never named here.
 */
using Simply.Domain.Reports.Support;

namespace SimplySDK.Reports.Support
    {
    public class FinancialCurrencyExchRateSDK
        {
        private CurrencyExchangeRatesModel m_exchRateModel;

        public FinancialCurrencyExchRateSDK(CurrencyExchangeRatesModel exchRatesModel)
            {
            m_exchRateModel = exchRatesModel;
            }

        /// <summary>
        /// Only the first entry whose Description equals desc exactly, case included, is changed;
        /// when no entry matches, nothing changes.
        /// </summary>
        public void SetExchangeRate(string desc, double newRate)
            {
            foreach (object obj in m_exchRateModel.ExchangeRates)
                {
                System.Type objType = obj.GetType();
                System.Reflection.PropertyInfo propDesc = objType.GetProperty("Description");

                string descrip = propDesc.GetValue(obj, null) as string;

                if (descrip == desc)
                    {
                    System.Reflection.PropertyInfo prop = objType.GetProperty("ExchangeRate");
                    prop.SetValue(obj, newRate, null);
                    break;
                    }
                }
            }

        /// <summary>
        /// Returns the first matching entry's rate, or 0.0 when no description matches; the value
        /// is unboxed, so the property must hold a double.
        /// </summary>
        public double GetExchangeRate(string desc)
            {
            foreach (object obj in m_exchRateModel.ExchangeRates)
                {
                System.Type objType = obj.GetType();
                System.Reflection.PropertyInfo propDesc = objType.GetProperty("Description");

                string descrip = propDesc.GetValue(obj, null) as string;

                if (descrip == desc)
                    {
                    System.Reflection.PropertyInfo prop = objType.GetProperty("ExchangeRate");
                    return (double)prop.GetValue(obj, null);
                    }
                }
            return 0.0;
            }
        }
    }

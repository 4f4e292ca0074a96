namespace Sage.Simply.Domain.Entities
{
    #region Using Declarations

    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
    using System.Collections.Generic;
    using System.Text;

    using Sage.Simply.Common;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.EntityFilters;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.Domain.Entities.Support;
    using global::Simply.Domain.Utility;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;

    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

    #endregion /* Using Directives */

    /// <summary>
    /// Code for entity class <see cref="Currencies"/>.
    /// </summary>
    /// <date>1/4/2007 3:12:45 PM</date>
    public partial class Currencies : CompanySettingCollection
    {
        /// <summary>
        /// Exchange rates use 7 decimal places, kept apart from a currency's own DecPlace.
        /// </summary>
        public const short EXCHRATEDEC = 7;

        #region Singleton methods

        /// <summary>
        /// Make private, thus, no instances can be made directly.
        /// </summary>
        private Currencies()
            : base()
        {
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        private static Currencies m_instance = null;

        /// <summary>
        /// Gets the singleton Currencies object
        /// </summary>
        public static Currencies Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // Same lazy load-and-register pattern as CreditCards: a failure clears the
                    // field so the next call retries.
                    m_instance = new Currencies();
                    try
                    {
                        m_instance.LoadSetting();
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                    }
                    catch
                    {
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        #endregion Singleton methods

        #region CompanySettingCollection implementation

        /// <summary>
        /// Creates a new <see cref="CurrencyInfoList"/>.
        /// </summary>
        /// <returns>The new list.</returns>
        public override EntityList CreateEntityList()
        {
            return new CurrencyInfoList();
        }
        
        /// <summary>
        /// Frees references to so that a new instance will be 
        /// loaded the next this instances is requested.
        /// </summary>
        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }
        #endregion
        /// <summary>
        /// Get/Set the list of currency objects.
        /// </summary>
        public CurrencyInfoList CurrencyInfoList
        {
            get { return (CurrencyInfoList)this.Settings; }
            set { this.Settings = value; }
        }

        /// <summary>
        /// Save the new Exchange rate object to the database
        /// </summary>
        public static bool SaveExchangeRate(ExchangeRate rateRec)
        {
            // The save runs inside a transaction so that the load-then-save in
            // AddOrUpdateExchangeRate happens as one unit.
            return SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethodWithParam(AddOrUpdateExchangeRate), rateRec);
        }

        /// <summary>
        /// This overloaded version creates the Exchange Rate object and calls of the Save
        /// 
        /// </summary>
        public static bool SaveExchangeRate(DateTime? date, double rate, CurrencyInfo currency)
        {
            // The currency ID and date form the rate's key, so saving twice for the same date
            // updates one row.
            ExchangeRate rateRec = new ExchangeRate(currency.ID, date);
            rateRec.ExchRate = rate;
            return SaveExchangeRate(rateRec);
        }

        /// <summary>
        /// Returns the .net list of Exchange Rates by currency ID
        /// </summary>
        public static IBasicList GetExchangeRates(int currID)
        {
            ExchangeRateList exchRateList = new ExchangeRateList();
            exchRateList.Load(new ExchRateByCurrencyIDFilter(currID));

            return exchRateList;
        }

        /// <summary>
        /// Gets the exchange rate record that matches the date given (or closest but less
        /// that date.
        /// </summary>
        public static ExchangeRate GetClosestExchRateRec(CurrencyInfo currency, DateTime? date)
        {
            return GetClosestExchRateRec(currency.ID, date);
        }

        /// <summary>
        /// Gets the exchange rate record that matches the date given (exact of closest).
        /// </summary>
        /// <returns>Returns the new ExchangeRate object</returns>
        public static ExchangeRate GetClosestExchRateRec(int currID, DateTime? date)
        {
            // First, lets look for an exact match...
            ExchangeRate exchRate = GetExactExchRate(currID, date);
            if (exchRate != null)
            {
                return exchRate;
            }

            // 1900-01-01 is the floor; a rate on exactly that date does not pass the strict
            // greater-than test and is never picked.
            DateTime? closestDate = new DateTime(1900, 1, 1);
            ExchangeRate closestExchRate = null;

            IBasicList listOfRates = GetExchangeRates(currID);
            foreach (ExchangeRate exchRateRec in listOfRates)
            {
                // Keeps the latest rate on or before the date. Example: with rates for Jan 5 and
                // Jan 20, a request for Jan 15 returns Jan 5.
                if (SimplyBaseDate.IsLesserEqualTo(exchRateRec.Date, date)
                    && SimplyBaseDate.IsGreaterThan(exchRateRec.Date, closestDate))
                {
                    closestExchRate = exchRateRec;
                    closestDate = exchRateRec.Date;
                }
            }

            // Null when every stored rate is later than the date or none exist.
            return closestExchRate;
        }

        /// <summary>
        /// Gets the exact exchange rate that matches the date the user provided.
        /// </summary>
        /// <returns>Returns the new exchange rate if found, null otherwise.</returns>
        public static ExchangeRate GetExactExchRate(CurrencyInfo currency, DateTime? date)
        {
            return GetExactExchRate(currency.ID, date);
        }

        /// <summary>
        /// Gets the exact exchange rate that matches the date the user provided.
        /// </summary>
        /// <returns>Returns the new exchange rate if found, null otherwise.</returns>
        public static ExchangeRate GetExactExchRate(int currID, DateTime? date)
        {
            ExchangeRate newExchRate = new ExchangeRate(currID, date);

            // Loading by the ID-and-date key means only a rate stored for exactly that date
            // counts.
            if (newExchRate.Load())
            {
                return newExchRate;
            }
            return null;
        }

        /// <summary>
        /// Gets the closest exchange rate that matches the date the user
        /// provided.
        /// </summary>
        /// <returns>Returns the exchange rate for the given date.</returns>
        public static Double GetClosestExchRate(int currID, DateTime? date)
        {
            ExchangeRate exchRate = GetClosestExchRateRec(currID, date);
            if (exchRate != null)
            {
                return exchRate.ExchRate;
            }

            // When no rate applies the result is 0, so callers must not divide by it without
            // checking.
            return 0;
        }
        
        /// <summary>
        /// Gets the closest exchange rate that matches the date the user
        /// provided.
        /// </summary>
        /// <returns>Returns the exchange rate for the given date.</returns>
        public static Double GetClosestExchRate(CurrencyInfo currency, DateTime? date)
        {
            return GetClosestExchRate(currency.ID, date);
        }

        /// <summary>
        /// To indicate to the user that in the home currency, balance is zero, so there is no exchange rate gain/loss.
        /// </summary>
        public void WarnBalanceZeroInHome()
        {
            string msg = SimplyLanguage.Instance.GetString("Journal", "BALZEROINHOME");
            // The home currency description is inserted into the localized message's format
            // placeholder.
            msg = String.Format(msg, GetHomeCurrency().Description);
            SimplySystem.Instance.AlertInstance.StopAlert(
                new SimplyMessage(SimplyMessageId.JournalBalanceZeroInHome, msg));
        }

        /// <summary>
        /// Returns the currency info object givem currency id passed.
        /// </summary>
        public CurrencyInfo GetCurrency(int currID)
        {
            SimplyAssert.NotNullPrecondition("m_Currencies", Settings);

            foreach (CurrencyInfo currency in Settings)
            {
                if (currency.ID == currID)
                {
                    return currency;
                }
            }
            // An unknown ID yields an unloaded CurrencyInfo carrying that ID rather than null,
            // unlike CurrencyExists.
            return new CurrencyInfo(currID);
        }

        /// <summary>
        /// Gets the home currency.
        /// </summary>
        /// <returns>The home currency.</returns>
        public CurrencyInfo GetHomeCurrency()
        {
            return GetCurrency(CompOther.Instance.HomeCurrencyID);
        }

        /// <summary>
        /// Marks the given currency as being used.
        /// </summary>
        /// <param name="currency">The currency.</param>
        /// <returns><c>true</c> if we were able to lock and mark the currency as used, <c>false</c> otherwise.</returns>
        public bool MarkCurrencyUsed(CurrencyInfo currency)
        {
            // We must Load first because the settings are cached and thus can be old.  
            // A key problem here is that we could have an entity lock on this currency so that LoadSetting() here would
            // not reflect the fact that the currency is already Used... but from another client.
            this.LoadSetting();
            // The settings are reloaded first because the cached copy may be stale; a lock held by
            // another client still may not show up here.
            foreach (CurrencyInfo currencyInfo in Settings)
            {
                if (currencyInfo.ID == currency.ID)
                {
                    if (!currencyInfo.Used)
                    {
                        // need db version for merge properly...
                        CurrencyInfo dbVersion = new CurrencyInfo(currency.ID);
                        // Taking the lock on a fresh database copy keeps another client from
                        // marking the same currency used at the same time.
                        if (!dbVersion.Lock())
                        {
                            return false; // unable to lock
                        }
                        // The flag is set only when the database copy is still unused; a currency
                        // already marked elsewhere returns true with no change.
                        if (!dbVersion.Used)
                        {
                            currencyInfo.Used = true;
                        }
                    }
                    return true;
                }
            }
            // False also covers a currency ID that is absent from the settings.
            return false;
        }

        /// <summary>
        /// Returns an int that indicates the number of decimal
        /// places for the currency that matches the currency ID.
        /// </summary>
        /// <returns>An int indicating the number of decimal places
        /// for the given currency.</returns>
        public short GetCurrencyDec(int currID)
        {
            foreach (CurrencyInfo currency in Settings)
            {
                if (currency.ID == currID)
                {
                    return currency.DecPlace;
                }
            }
            // Unknown currency IDs fall back to 2 decimal places.
            return 2;
        }

        /// <summary>
        /// Returns an int that indicates the number of decimal
        /// places for the company's home currency.
        /// </summary>
        /// <returns>An int indicating the number of decimal places
        /// for the home currency.</returns>
        public short GetHomeCurrencyDec()
        {
            return GetCurrencyDec(CompOther.Instance.HomeCurrencyID);
        }

        /// <summary>
        /// If the home currency is not on any journal transactions
        /// then you can swap it for a foreign currency.
        /// </summary>
        public CurrencyInfo GetForeignCurrency()
        {
            SimplyAssert.NotNullPrecondition("m_Currencies", Settings);

            foreach (CurrencyInfo currency in Settings)
            {
                // Returns the first non-home currency in list order; with several foreign
                // currencies, the rest are never reached.
                if (!currency.IsHome)
                {
                    return currency;
                }
            }
            return null;
        }

        /// <summary>
        /// Determines if a specific currency exists by ID.
        /// </summary>
        /// <param name="currID">The currency ID.</param>
        /// <returns>The <see cref="CurrencyInfo"/> with that ID or null if it does not exist.</returns>
        public CurrencyInfo CurrencyExists(int currID)
        {
            foreach (CurrencyInfo currency in Settings)
            {
                if (currency.ID == currID)
                {
                    return currency;
                }
            }

            return null;
        }

        /// <summary>
        /// Intended to be used in a transaction, performs an AddOrUpdate.
        /// </summary>
        private static bool AddOrUpdateExchangeRate(object rec)
        {
            ExchangeRate rateRec = rec as ExchangeRate;
            ExchangeRate newRateRec = new ExchangeRate(rateRec.CurrncyId, rateRec.Date);
            // The Load result is ignored: for a new date the record stays unloaded with its key,
            // so Save adds it; otherwise it updates.
            newRateRec.Load();  // there's a chance this record doesn't exist yet but we should Load anyway...
            newRateRec.ExchRate = rateRec.ExchRate;
            // Always returns true; a failure during Save surfaces as an exception through
            // DoTransaction rather than as false.
            newRateRec.Save();

            return true;
        }

        /// <summary>
        /// <see cref="System.ICloneable.Clone">
        /// System.ICloneable.Clone</see>.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            Currencies newSetting = new Currencies();
            this.CopyTo(newSetting);
            return newSetting;
        }
    }
}

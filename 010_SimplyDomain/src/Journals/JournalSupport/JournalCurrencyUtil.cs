using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Journals.JournalSupport
{
    /// <summary>
    /// Helper class for managing currency and exchange rates for Journals
    /// </summary>
    public class JournalCurrencyUtil : Simply.Framework.Domain.ValidatingComponentNonData
    {
        #region Fields

        private CurrencyInfo m_currency;
        private double m_exchangeRate;
        private List<DateTime?> m_datesAsked;
        private CurrencyInfo m_prevCurrency;
        private Double m_lastAskedExchRate;
        private IJournalWithCurrency m_journal = null;
        private bool m_exchRateModified = false;
        private DateTime? m_lastWarnDate = null;
        private double m_lastWarnRate = 0;
        private CurrencyUtils.INewExchangeRate m_newRateTool;

        #endregion

        #region Public Methods - Construction/Initialization/Etc

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="journal">The PPJournal being used</param>
        public JournalCurrencyUtil(IJournalWithCurrency journal)
        {
            m_journal = journal;
            m_datesAsked = new List<DateTime?>();
            m_lastAskedExchRate = 0.0;
            m_exchangeRate   = 0.0;
            m_prevCurrency = m_currency = Currencies.Instance.GetHomeCurrency();
        }

        #endregion

        #region PublicMethods - CurrencyUtils specific

        /// <summary>
        /// Get/set the current currency, informing the journal model
        /// </summary>
        public CurrencyInfo CurrencyUsed
        {
            get
            {
                return m_currency;
            }
            set
            {
                // if the currency has changed
                if (m_currency != value && m_journal.ValidNewCurrency(value))
                {
                    try
                    {
                        // PrePropertySet runs before the fields change and PostPropertySet runs in
                        // the finally block, so the pair stays matched even if the journal
                        // callbacks throw.
                        this.PrePropertySet("CurrencyUsed", this.CurrencyUsed, value);
                        // transfer old to previous currency
                        m_prevCurrency = m_currency;
                        // assign new one
                        m_currency = value;

                        // The journal's edit record is updated before AfterCurrencyChanged runs,
                        // so the callback already sees the new currency.
                        m_journal.JourEditRec.Currency = value;

                        if (!m_currency.IsHome)
                        {
                            // Clearing the last asked rate means an earlier Yes answer for this
                            // date no longer skips the confirmation in CheckForExactRateFound.
                            m_lastAskedExchRate = 0.0;
                            // if user has not modified the rate already
                            if (!m_exchRateModified && (m_journal as JournalModel).IsDateValidNoCheck())
                            {
                                // get the exchange rate for the currency & date
                                m_exchangeRate = Sage.Simply.Domain.Entities.Currencies.GetClosestExchRate(m_currency, m_journal.Date.Date);
                                // The rate is loaded directly, bypassing the ExchRate setter, so
                                // the modified flag stays false and the journal's exchange rate
                                // handler is not called.
                                this.PostPropertySet("ExchRate", value);
                            }
                        }

                        // inform journal we have changed Currency used
                        m_journal.AfterCurrencyChanged();
                    }
                    finally
                    {
                        // update the model
                        this.PostPropertySet("CurrencyUsed", value);
                    }
                }
            }
        }
        /// <summary>
        /// Get/set the currency exchange rate; informs journal of changes
        /// </summary>
        public double ExchRate
        {
            get 
            { 
                // The stored value is already truncated on every setter path, but the constructor,
                // ResetCurrency and the currency setter assign it directly, so the getter
                // truncates again to keep reads at 7 decimals.
                return MiscDll.DiscardDecs(m_exchangeRate,7);
            }
            set
            {
                // if home currency, no need to check exchange rates

                if(CurrencyUsed.IsHome)
                {
                    return;
                }

                // The comparison is made after truncation to 7 decimals, so a value that differs
                // only beyond the seventh place raises no notifications and does not mark the rate
                // as modified.
                if(m_exchangeRate != MiscDll.DiscardDecs(value, 7))
                {
                    try
                    {
                        this.PrePropertySet("ExchRate", ExchRate, value);
                        // assign new one
                        m_exchangeRate = MiscDll.DiscardDecs(value,7);
                        // Once set, a later currency change keeps this rate instead of loading the
                        // stored one; only ResetCurrency clears the flag.
                        m_exchRateModified = true;

                        m_journal.AfterExchRateChanged();
                    }
                    finally
                    {
                        this.PostPropertySet("ExchRate", value);
                    }
                }
            }
        }
        /// <summary>
        /// Return true if this is a foreign currency entry, false if home
        /// </summary>
         [DependsOn("CurrencyUsed")]
        public bool IsForeignEntry
        {
            get
            {
                return CompOther.Instance.UseMultiCurr && !CurrencyUsed.IsHome;
            }
        }

        /// <summary>
        /// Return the formatted currency code for display, in the form: "<Currency>:"
        /// </summary>
         [DependsOn("CurrencyUsed")]
        public string CurrencyCodeDesc
        { get { return CurrencyUsed.CurrCode + ": "; } }
        /// <summary>
        /// Return the currency that was prior to the currenct one
        /// </summary>
        public CurrencyInfo CurrencyPrevious
        {
            get { return m_prevCurrency; }
            set { m_prevCurrency = value; }
        }
        /// <summary>
        /// Tool pattern object for getting a new exchange rate (automatic or interactive)
        /// </summary>
        public CurrencyUtils.INewExchangeRate NewRateTool
        {
            set { m_newRateTool = value; }
        }
        #endregion

        #region Protected Methods - Misc.
        /// <summary>
        /// Get/set the last exchange rate that was asked/gotten from system
        /// </summary>
        protected double ExchRatePrevious
        {
            get { return m_lastAskedExchRate; }
            set { m_lastAskedExchRate = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Resets the currency to home and the exchange rate to zero. WARNING: Function bypasses currency used warnings etc.
        /// </summary>
        public void ResetCurrency()
        {
            // This bypasses the CurrencyUsed setter, so the previous currency is kept, the journal
            // is not asked to validate and AfterCurrencyChanged is not raised.
            m_currency = Currencies.Instance.GetHomeCurrency();
            this.PostPropertySet("CurrencyUsed", m_currency);
            m_exchangeRate = 0;
            this.PostPropertySet("ExchRate", m_exchangeRate);
            // Clearing the flag lets the next currency change load the stored closest rate again.
            m_exchRateModified = false;
        }

        /// <summary>
        /// Validate that an exchange rate exists, given the current currency code
        /// </summary>
        /// <returns>True if exchange rate exists, false if not</returns>
        public bool ValidExchRate()
        {
            // no check needed for home currency
            if (CurrencyUsed.IsHome)
                return true;

            if (0.0 == m_exchangeRate)
            {
                // Zero is the marker for "no rate set", so a foreign entry at zero is refused with
                // a stop alert and the caller gets false.
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.lIUSER_ERROR,"Currency","CURRNOEXCHRATE"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// From PP6 CurCheckExchRate
        /// </summary>
        public bool CurCheckExchRate()
        {
            if( m_currency.IsHome )
                return true;

            // get exchange rate (double) for this currency/date combo
            ExchangeRate exchRateRec = Currencies.GetExactExchRate(CurrencyUsed, m_journal.Date.Date);
            // if rate found
            if (null != exchRateRec)
            {
                return CheckForExactRateFound(exchRateRec);
            }
            else
            {// no exact rate found
                return CheckForExactRateNotFound();
            }
        }

        /// <summary>
        /// For serialization ONLY
        /// </summary>
        /// <param name="currency"></param>
        public void SetCurrencyAndCheckRate(CurrencyInfo currency)
        {
            // Matching by ID rather than by reference skips the rate check when the same currency
            // arrives as a different object.
            if (currency.ID == m_currency.ID)
                return;
            // set
            m_currency = currency;

            CheckForOldExchRate();

            // The journal is told only after the rate check, so it sees the currency and the rate
            // together.
            m_journal.AfterCurrencyChanged();           
        }

        /// <summary>
        ///  This function checks if the passed currency's exchange rate is too old, and asks the user if it is. 
        ///  Replaced the PP6 CheckForOldExchRate since that function dates from 16-bit era 
        /// </summary>
        public void CheckForOldExchRate()
        {
            if (m_currency.IsHome)
                return;

            if (!(m_journal as JournalModel).IsDateValidNoCheck())
                return;

            // get the exchange rate record for the currency & date or the closest before
            ExchangeRate xchgRateRec = Currencies.GetClosestExchRateRec(m_currency, m_journal.Date.Date);
            if (null == xchgRateRec)
                return;

            // if not checking age (anymore?)
            if (!m_currency.WarnOld || m_currency.CheckExchRateAge(xchgRateRec, m_journal.Date.Date))
            {
                // The stored rate is used only when it differs, because each assignment through
                // ExchRate marks the rate as modified and notifies the journal.
                if( xchgRateRec.ExchRate != m_exchangeRate )
                    ExchRate = xchgRateRec.ExchRate;
                return;
            }

            // The rate is old and warnings are on, so the user is asked; if nothing new is given,
            // the old stored rate is kept.
            GetAndSetNewRate(xchgRateRec.ExchRate, xchgRateRec.Date);
        }

        /// <summary>
        /// Set and update exchange rate without all the bother of journal dependency etc.
        ///  Updates model for display. For manual setting, such as in Foreign Credit.
        /// </summary>
        /// <param name="rate">The rate to set</param>
        public void SetAndUpdateExchRate(double rate)
        {
            // if home currency, no need to check exchange rates
            if (CurrencyUsed.IsHome)
                return;

            if (m_exchangeRate != MiscDll.DiscardDecs(rate, 7))
            {
                // assign new one
                m_exchangeRate = MiscDll.DiscardDecs(rate, 7);
                m_exchRateModified = true;
                // Unlike ExchRate, this raises no PrePropertySet and does not call
                // AfterExchRateChanged.
                this.PostPropertySet("ExchRate", rate);
            }          
        }
        #endregion        

        #region Private Methods
        private void GetAndSetNewRate(double oldRate, DateTime? oldDate)
        {
            double newRate = GetNewRate(oldRate, oldDate);
            // Assignment goes through ExchRate so the journal is notified, but only when the value
            // actually differs.
            if (newRate != m_exchangeRate)
                ExchRate = newRate;
        }

        private double GetNewRate(double oldRate , DateTime? oldDate)
        {
            CurrencyUtils.NewExchRateModel model = new CurrencyUtils.NewExchRateModel(oldRate, m_currency, m_journal.Date.Date,
                CurrencyUsed.ConstructWarnOldMsg(oldDate, m_journal.Date.Date));
            // If the tool declines, the old rate is returned, and GetAndSetNewRate then changes
            // nothing when that rate already matches.
            if (m_newRateTool.GetNewExchRate(model))
            {
                return model.ExchangeRate;
            }

            return oldRate;
        }

        private bool IsDateForRateAsked(DateTime? date)
        {
            foreach (DateTime? d in m_datesAsked)
                if (d == date)
                    return true;

            return false;
        }
        private void AddDateForRate(DateTime? date)
        {
            AddDateForRate(date, false);
        }

        private void AddDateForRate(DateTime? date, bool clear)
        {
            if (clear)
                m_datesAsked.Clear();
            m_datesAsked.Add(date);
        }
        private bool TwoExchRatesEqual(double rate1, double rate2)
        {
            // Rates count as equal when their difference truncates to zero at 7 decimals, so a
            // difference below 0.0000001 is ignored.
            return 0 == MiscDll.DiscardDecs(rate1 - rate2, 7);
        }
        private bool CheckForExactRateNotFound()
        {
            ExchangeRate rateRec = Currencies.GetClosestExchRateRec(CurrencyUsed, m_journal.Date.Date);
            // check if check is new (different date) and the closest rate is the one we are using
            if (m_journal.Date.Date != m_lastWarnDate &&
                CurrencyUsed.WarnOld &&
                null != rateRec &&
                TwoExchRatesEqual(rateRec.ExchRate, m_exchangeRate))
            {
                // Recording the date means the age warning appears at most once for each journal
                // date while it stays unchanged.
                m_lastWarnDate = m_journal.Date.Date;
                m_lastWarnRate = m_exchangeRate;
                if (CurrencyUsed.CheckExchRateAge(rateRec, m_journal.Date.Date))
                {
                    return true;
                }
                GetAndSetNewRate(m_exchangeRate, rateRec.Date);
            }
            else if( (CurrencyUsed.WarnOld && (null == rateRec || 0 == rateRec.ExchRate)) || !CurrencyUsed.WarnOld )
            {
                return Currencies.SaveExchangeRate(m_journal.Date.Date, m_exchangeRate,m_currency);
            }
            return true;
        }

        private bool CheckForExactRateFound(ExchangeRate rateRec)
        {
            // if date and rate are in our group, no need to check them
            if (IsDateForRateAsked(m_journal.Date.Date) && m_lastAskedExchRate == m_exchangeRate)
                return true;

            if (TwoExchRatesEqual(rateRec.ExchRate, m_exchangeRate))
            {
                return true;
            }
            // otherwise, add the date and move on
            AddDateForRate(m_journal.Date.Date,false);

            // build the alert text
            string message = SimplyLanguage.Instance.GetString("Currency", "CURRREPRATE");
            message = string.Format(message,
                        SimplyFormat.FormatFloat(m_exchangeRate, 7, 4),
                        SimplyFormat.FormatFloat(rateRec.ExchRate, 7, 4),
                        new DateFormatScreen().FormatDate(m_journal.Date.Date)); 
            // Currency Exchange Rate Confirmation
            // You have previously used a different exchange rate of <m_exchangeRate> for this currency and date.
            // Do you want to use the previous <rateRec.ExchRate> rate instead?
            //                   << No >>    << Yes >>
            // Alert
            // Alert dlgAlrRecurCurrExchRate

            AlertResult alertResult = SimplySystem.Instance.AlertInstance.YNCAlert(new SimplyMessage(SimplyMessageId.yNC, message));

            // No rejects the check, so the caller can stop and let the user fix the rate.
            if (alertResult == AlertResult.No)
                return false;

            // Yes and the remaining result both remember the current rate, so the same date and
            // rate skip the prompt next time.
            m_lastAskedExchRate = m_exchangeRate;

            if (alertResult == AlertResult.Yes)
            {
                ExchRate = rateRec.ExchRate;
                return true;
            }

            // Only the third result from the Yes/No/Cancel alert reaches this point, and it saves
            // the current rate for the journal date.
            bool result = Currencies.SaveExchangeRate(m_journal.Date.Date, m_exchangeRate,m_currency);
            return result;    
        }
        #endregion
    }
}

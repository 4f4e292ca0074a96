/*
 * Tracks the open company's country code in one static field shared by all country-dependent
 * singletons, and answers country tests from it. The code starts at the default of 1, is refreshed
 * by SetCountryCode when SimplySystem fires CompanyOpened, and returns to 1 when the company
 * closes. Each instance subscribes to both events. On open, an instance purges its cached
 * singleton if the new code is not the default, so subclasses rebuild for the right country.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for CountryFactory.
    /// </summary>
    public abstract class CountryFactoryBase : SingletonBase
    {
        #region Private Enumerated Types
        /// <summary>
        /// Only 1, 2 and 7 are named; any other code still casts into CurrentCountry and simply
        /// matches none of them.
        /// </summary>
        protected enum COUNTRY
        {
            CANADA         = 1,
            USA            = 2,
            INTERNATIONAL  = 7
        };

        // Internal Countries
        protected const short FRCANADA      = 3;
        protected const short AUSTRALIA     = 5;
        protected const short INDIA         = 6;
        protected const short AFRICA        = 7;
        protected const short UNITEDKINGDOM = 8;
        protected const short OTHERCOUNTRY  = 9;
        protected const short ASIA          = 10;
        #endregion

        private static short m_countryCode = m_defaultCountry;
        private const  short m_defaultCountry = 1;

        protected CountryFactoryBase()
        {
            SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(OnCompanyClosed);
            SimplySystem.Instance.CompanyOpened += new SimplyEventHandler(OnCompanyOpened);
        }

        #region Overridden Properties
        public static string CountryCodeString
        {
            get { return CountryFactoryBase.m_countryCode.ToString(); }
        }

        #endregion

        #region Private Properties

        private static COUNTRY CurrentCountry
        {
            get{return (COUNTRY)CountryFactoryBase.m_countryCode;}
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// CurrentCountry is cast back to a number to compare it with FRCANADA, so codes 1 and 3
        /// both count as Canada.
        /// </summary>
        protected static bool IsCanada
        {
            get{ return (COUNTRY.CANADA == CurrentCountry ||
                    (short)(int)CurrentCountry == CountryFactoryBase.FRCANADA); }
        }

        protected static bool IsUSA
        {
            get{ return (COUNTRY.USA == CurrentCountry); }
        }

        protected static bool IsInternational
        {
            get{ return (COUNTRY.INTERNATIONAL == CurrentCountry ); }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Leaves the code unchanged when no connection is open.
        /// </summary>
        public static void SetCountryCode()
        {
            if (ConnectionManager.Instance.IsConnectionOpen)
                m_countryCode = (short)FileVersionDataService.GetCountryCode();
        }

        public virtual bool SameCountry(short countryCode)
        {
            return CountryFactoryBase.m_countryCode == countryCode;
        }

        #endregion
        #region Event Firing Methods

        private void OnCompanyClosed()
        {
            m_countryCode = m_defaultCountry;
        }

        private void OnCompanyOpened()
        {
            // FireCompanyOpenedEvent calls SetCountryCode before raising the event, so this
            // handler sees the new company's code: with code 2 the singleton is purged, and with
            // code 1 it is kept.
            if (m_countryCode != m_defaultCountry)
                this.PurgeSingletonOnCompanyClosed();
        }
        #endregion
    }
}

/*
 * Provides country-specific file names, language rules and strings through a lazily built
 * singleton whose subclass is chosen from the current country code. The defaults here serve any
 * country that does not override them, while each subclass must supply the splash screens and the
 * profile-key country name. The cached instance is cleared when the company closes and, through
 * CountryFactoryBase, when a company with a non-default country opens.
 */
using Sage.Simply.Common;
using Simply.ResourcePool;

namespace Simply.Domain.Utility
{
    public abstract class CountryInfo : CountryFactoryBase
    {
        #region Construction

        protected CountryInfo() {} //  Enforce use of factory to get instance

        #endregion
        #region Static Methods

        private static CountryInfo CreateCountryInfo()
        {
            // Any code other than USA (2) or International (7) gets Canada data: codes 1 and 3,
            // and also 5, 6, 8, 9 or 10, which the enum does not name.
            if (IsUSA)
                return new USACountryInfo();
            else if (IsInternational)
                return new IntlCountryInfo();
            else
                return new CanadaCountryInfo();
        }

        #endregion
      #region Factory Pattern Support

        private static CountryInfo m_instance = null;

        public static CountryInfo Instance
        {
            get { if (m_instance == null)  m_instance = CreateCountryInfo();
                  return m_instance;                                        }
        }

        protected override void PurgeSingletonOnCompanyClosed()
        {
            m_instance = null;
        }

        #endregion  //  Factory Pattern Support
        #region Virtual Methods

        public virtual string StdPayrollSplashScreenBitmapFileName() { return "SplashScreenPayStd.bmp"; }
        public virtual string EnterpriseSelectDataBitmapFileName() { return "SelDataPrm.bmp"; }
        public virtual string PremierSelectDataBitmapFileName() { return "SelDataPrm.bmp"; }
        public virtual string ProSelectDataBitmapFileName() { return "SelDataPro.bmp"; }
        public virtual string StandardSelectDataBitmapFileName() { return "SelDataStd.bmp"; }
        public virtual string StdPayrollSelectDataBitmapFileName() { return "SelDataPayStd.bmp"; }

        /// <summary>
        /// Empty by default; only countries that override it report tax table information.
        /// </summary>
        public virtual string TaxUpdateInfo() { return ""; }

        public virtual bool UseBilingual() { return false; }

        /// <summary>
        /// By default the requested language is kept; subclasses can replace a language they do not
        /// support.
        /// </summary>
        public virtual SimplyLanguage.LANGUAGE ValidLanguage(SimplyLanguage.LANGUAGE lang) { return lang; }

        public virtual bool IsFrenchCanada(short countryCode) { return false; }

        public virtual string SwitchLangMenuString()
        {
            return SimplyLanguage.Instance.GetString(@"net_Homewindow", @"VIEW_SWITCH_LANG");
        }

        #endregion
        #region Abstracts

        public abstract string EnterpriseSplashScreenBitmapFileName();
        public abstract string PremierSplashScreenBitmapFileName();
        public abstract string ProSplashScreenBitmapFileName();
        public abstract string StandardSplashScreenBitmapFileName();
        public abstract string CountryNameForProfKey();

        #endregion
    }
}

using Simply.Domain.Utility;

namespace Simply.Domain
{
    /// <summary>
    /// a view model class to contain logic to display SplashScreen
    /// </summary>
    public class SplashScreenDomain
    {
        private string m_registerInfo;
        private string m_relaseInfo;
        private string m_serialNumber;
        private string m_taxUpdateInfo;

        /// <summary>
        /// Return a new instance of SplashScreenDomain
        /// </summary>
        public SplashScreenDomain()
        {
            // The registration data is read once here; the properties below return these snapshots
            // and never refresh.
            RegisterData regData = VersionInfo.Instance.CreateRegisterData();
            regData.ReadSimAcctData();
            
            string registerTo = SimplyLanguage.Instance.GetString("abt_info", "SS_REGISTERTO_FORMAT");
            // The localized format string is expected to hold a {0} slot for the company name.
            m_registerInfo = string.Format(registerTo, regData.CompanyName);
            m_relaseInfo = regData.VerNum;

            m_serialNumber = SimplyLanguage.Instance.GetString("abt_info", "SS_SERIALNUM_FORMAT") + " " + regData.Serial;

            m_taxUpdateInfo = CountryInfo.Instance.TaxUpdateInfo();
        }

        /// <summary>
        /// Return register information
        /// </summary>
        public string RegisterInfo
        {
            get { return m_registerInfo; }
        }

        /// <summary>
        /// Return the current release information
        /// </summary>
        public string ReleaseInfo
        {
            get { return m_relaseInfo; }
        }

        /// <summary>
        /// Return the serial number
        /// </summary>
        public string SerialNumber
        {
            get { return m_serialNumber; }
        }

        /// <summary>
        /// Return tax updateinfo information
        /// </summary>
        public string TaxUpdateInfo
        {
            get { return m_taxUpdateInfo; }
        }
    }
}

/*
 * US country data: US splash-screen file names, a US tax-table notice, English-only language
 * handling, and the US menu string for switching language. CountryInfo.Instance creates it when
 * the country code is 2.
 */
using Sage.Simply.Common;
using Simply.ResourcePool;
namespace Simply.Domain.Utility
{
	/// <summary>
	/// Summary description for USACountryInfo.
	/// </summary>
	internal class USACountryInfo : CountryInfo
	{
        private static string USTaxDate = "Mar. 31, 2005";
		public USACountryInfo()
        {
        }
        #region virtual mothods
		public override string EnterpriseSplashScreenBitmapFileName()   { return "SplashScreenPrm_US.bmp"; }
		public override string PremierSplashScreenBitmapFileName()   { return "SplashScreenPrm_US.bmp"; }
		public override string ProSplashScreenBitmapFileName()  { return "SplashScreenPro_US.bmp"; }
		public override string StandardSplashScreenBitmapFileName()  { return "SplashScreenStd_US.bmp"; }

        public override string TaxUpdateInfo()
        {
            // Joins the localized prefix and the fixed text held in USTaxDate; no separator is
            // added here.
            return SimplyLanguage.Instance.GetString("Misc", "MISCUSTAX") + GetUsTaxTblInfo();
        }
        private string GetUsTaxTblInfo()
        {
            return USTaxDate;
         }

        /// <summary>
        /// Returned as is, including the surrounding spaces.
        /// </summary>
        public override string CountryNameForProfKey() { return " US "; }

        public override bool UseBilingual() { return false; }
        public override SimplyLanguage.LANGUAGE ValidLanguage(SimplyLanguage.LANGUAGE lang)
        {
            // French requests become English and any other language passes through, so this method
            // never returns French.
            return (SimplyLanguage.LANGUAGE.FRENCH == lang) ? SimplyLanguage.LANGUAGE.ENGLISH : lang;
        }

        public override string SwitchLangMenuString()
        {
            return SimplyLanguage.Instance.GetString(@"net_Homewindow", @"VIEW_SWITCH_LANG_US");
        }
        #endregion
	}
}

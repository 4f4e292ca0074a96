namespace Simply.Domain.Utility {
	#region IntlCountryInfo class

	/// <summary>
	/// Provides peculiar info about international countries.
	/// </summary>
	internal class IntlCountryInfo : CountryInfo {

		public IntlCountryInfo() {}

		public override string EnterpriseSplashScreenBitmapFileName() {
			return "SplashScreenPrm_Intl.bmp";
		}

		public override string PremierSplashScreenBitmapFileName() {
			return "SplashScreenPrm_Intl.bmp";
		}

		public override string ProSplashScreenBitmapFileName() {
			return "SplashScreenPro_Intl.bmp";
		}

		public override string StandardSplashScreenBitmapFileName() {
			return "SplashScreenStd_Intl.bmp";
		}

		public override string EnterpriseSelectDataBitmapFileName() {
			return "SelDataPrm_Intl.bmp";
		}

		public override string PremierSelectDataBitmapFileName() {
			return "SelDataPrm_Intl.bmp";
		}

		public override string ProSelectDataBitmapFileName() {
			return "SelDataPro_Intl.bmp";
		}

		public override string StandardSelectDataBitmapFileName() {
			return "SelDataStd_Intl.bmp";
		}

		/// <summary>
		/// The spaces around the code are part of the returned value, so callers that concatenate
		/// or compare it see them.
		/// </summary>
		public override string CountryNameForProfKey() {
            return " AFR "; 
		}

		public override bool SameCountry(short countryCode) {
			if (base.SameCountry(countryCode))
				return true;
			// Codes 5, 6 and 7 count as this country in addition to whatever the base class
			// accepts; the base check runs first, so these only widen the match.
			return 7 == countryCode ||
				6 == countryCode ||
				5 == countryCode;
		}
	}

	#endregion IntlCountryInfo class

	#region CanadaCountryInfo class

	/// <summary>
	/// Derived class to represent info for Canadian Region.
	/// </summary>
	internal class CanadaCountryInfo : CountryInfo {

		/// <summary>
		/// Appended as-is to the localized tax-update text, so the English and French dates are
		/// picked per call, not per instance.
		/// </summary>
		private static string _pEngTaxTblMC = "Jan. 1, 2005";
		private static string _pFrTaxTblMC  = "jan. 1, 2005";

		#region CanadaCountryInfo class Constructor/Destructor
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public CanadaCountryInfo() {
		}
		#endregion Constructor/Destructor

		#region Public Methods
		/// <summary>Returns splash screen bitmap filename </summary>
		public override string EnterpriseSplashScreenBitmapFileName() {
			return "SplashScreenPrm.bmp";
		}

		/// <summary>Returns splash screen bitmap filename </summary>
		public override string PremierSplashScreenBitmapFileName() {
			return "SplashScreenPrm.bmp";
		}

		/// <summary>Returns splash screen bitmap filename </summary>
		public override string ProSplashScreenBitmapFileName() {
			return "SplashScreenPro.bmp";
		}

		/// <summary>Returns splash screen bitmap filename </summary>
		public override string StandardSplashScreenBitmapFileName() {
			return "SplashScreenStd.bmp";
		}

		/// <summary>Returns the tax update text for Canada </summary>
		public override string TaxUpdateInfo() {
			// The date suffix follows the active language at call time, so a language switch
			// changes this text without recreating the object.
			return SimplyLanguage.Instance.GetString("Misc", "MISCCDNTAX") + GetCdnTaxTblInfo();
		}

		/// <summary>Returns Country specific name for professional key</summary>
		public override string CountryNameForProfKey() {
            return " CAN ";
		}

		/// <summary>Can support English, French and bilingual languages</summary>
		public override bool UseBilingual() {
			return true;
		}

		/// <summary>Canada supports English, French and bilingual languages</summary>
		public override SimplyLanguage.LANGUAGE ValidLanguage(SimplyLanguage.LANGUAGE lang) {
			// Every language is valid here, so the requested language is passed through unchanged.
			return lang;
		}

		/// <summary>Returns Canada is supporting French Language </summary>
		public override bool IsFrenchCanada(short countryCode) {
			// Only code 3 is French Canada; code 1 is Canada but not French.
			return 3 == countryCode;
		}

		/// <summary>Check the country code</summary>
		public override bool SameCountry(short countryCode) {
			if (base.SameCountry(countryCode))
				return true;
			// Codes 1 and 3 both count as Canada, so English and French Canadian installs are
			// treated as one country.
			return
				1 == countryCode ||
				3 == countryCode;
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>Format Canada Tax Table info</summary>
		private string GetCdnTaxTblInfo() {
			if (SimplyLanguage.Instance.UseFrench())
				return _pFrTaxTblMC;
			
			return _pEngTaxTblMC;
		}
		#endregion Private Methods
	}
	#endregion CanadaCountryInfo class

}

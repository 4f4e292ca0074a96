/*
 * Supplies the English language settings. It keeps one shared instance that is built on first
 * read, picks a culture once from the country, joins record names, and returns the English
 * term-token and grammar-list classes. ClearSingleton or the Instance setter drop the cached
 * object, so the next read of Instance builds a new one.
 */
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Globalization;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Utility
{
	public class SimplyLanguageEnglish: SimplyLanguage
	{
        private static SimplyLanguageEnglish m_instance;
        private CultureInfo m_cultureInfo;

        public static SimplyLanguageEnglish Instance
		{
			get {
				if (m_instance == null) {
					m_instance = new SimplyLanguageEnglish();
				}
				return m_instance;
			}
			set {
				m_instance = value;
			}
		}

        public static void ClearSingleton()
		{
			m_instance = null;
		}

		protected override void PurgeSingletonOnCompanyClosed()
		{
		}
		
		
		/// <summary>
		/// Canada gets the neutral "en" culture and every other country gets "en-US". The country
		/// is checked only here, so a later change of country takes effect only after
		/// ClearSingleton.
		/// </summary>
		protected SimplyLanguageEnglish()
		{
			if (CountryFactoryBase.IsCanada) {
				m_cultureInfo = new CultureInfo("en");
			} else {
				m_cultureInfo = new CultureInfo("en-US");
			}
		}
		
		public override System.Globalization.CultureInfo CultureInfo
		{
			get { 
				return m_cultureInfo;
			}
		}

        /// <summary>
        /// The record comes first, then the field, with one space between them: record "Vendor" and
        /// field "Address" give "Vendor Address".
        /// </summary>
        public override string ConstructRecordName(string record, string field)
        {
            return record + " " + field;
        }
		
		public override SimplyLanguage.LANGUAGE LanguageCode()
		{
			return LANGUAGE.ENGLISH;
		}

        public override string GetHelpbarImageFileName(string fileName)
        {
            return fileName;
        }
        
		protected override WordToken CreateTermToken(ITerm iterm, string origString, string key)
		{
			return new WordTokenTermEn(iterm, origString, key);
		}
		
		protected override GrammarTokenList CreateGrammarTokenList()
		{
			return new GrammarTokenListEn();
		}
		
		protected override bool AllowUpperCaseOfTerms()
		{
            return true;
		}
	}	
}

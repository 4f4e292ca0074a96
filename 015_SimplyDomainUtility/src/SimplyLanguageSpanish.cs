/*
 * Supplies the Spanish language settings: one lazily built instance that ClearSingleton drops, the
 * "es" culture, and a country match that holds only in the USA. Term tokens and grammar lists come
 * from the English classes, so the a/an adjustment in WordTokenTermEn also runs on Spanish text.
 * DoesNotNeedFixing reports true for every string.
 */
using System.Windows.Forms;
using System.Runtime;
using System.Resources;
using System.Globalization;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Utility
{
	public class SimplyLanguageSpanish: SimplyLanguage
	{
        private static SimplyLanguageSpanish m_instance;
        private CultureInfo m_cultureInfo;
        
		public static SimplyLanguageSpanish Instance
		{
			get {
				if (m_instance == null) {
					m_instance = new SimplyLanguageSpanish();
				}
				return m_instance;
			}
			set {
				m_instance = value;
			}
		}
        
        
        /// <summary>
        /// After this, the next read of Instance builds a new object.
        /// </summary>
        public static void ClearSingleton()
		{
			m_instance = null;
		}

		protected override void PurgeSingletonOnCompanyClosed()
		{
		}
		
		protected SimplyLanguageSpanish()
		{
			m_cultureInfo = new CultureInfo("es");
		}
		
		public override System.Globalization.CultureInfo CultureInfo
		{
			get { 
				return m_cultureInfo;
			}
		}
		
		public override bool MatchCountry {
			get { return CountryFactoryBase.IsUSA; }
		}

        /// <summary>
        /// Joins like English, with the record, then one space, then the field.
        /// </summary>
        public override string ConstructRecordName(string record, string field)
        {
            return record + " " + field;
        }
        
		public override SimplyLanguage.LANGUAGE LanguageCode()
		{
			return LANGUAGE.SPANISH;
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
		
		/// <summary>
		/// Returns true for every input.
		/// </summary>
		protected override bool DoesNotNeedFixing(string s)
		{
			return true;
		}
	}
}

/*
 * Supplies the French language settings and the French tokenizing hooks. Like the other languages,
 * it keeps one lazily built instance that ClearSingleton drops. IsSpecialWordToken is called at a
 * position in the text being tokenized. It first tries IsApostrophyWord, then groups "de l'", "de
 * la", "à l'" and "à la" into single tokens and moves the shared position past them. Term tokens
 * are WordTokenTermFr, which make the articles, prepositions and adjectives around a term agree
 * with it. GetFixedString gives a substitute string key only while the grammar list reports no
 * gender change.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Globalization;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Utility
{
	public class SimplyLanguageFrench: SimplyLanguage
	{
        private static SimplyLanguageFrench m_instance;
        private CultureInfo m_cultureInfo;

        public static SimplyLanguageFrench Instance
		{
			get {
				if (m_instance == null) {
					m_instance = new SimplyLanguageFrench();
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
		/// The culture is "fr" whatever the country.
		/// </summary>
		protected SimplyLanguageFrench()
		{
			m_cultureInfo = new CultureInfo("fr");
		}
		
		public override System.Globalization.CultureInfo CultureInfo
		{
			get { 
				return m_cultureInfo;
			}
		}
		
		/// <summary>
		/// True only when the country is Canada.
		/// </summary>
		public override bool MatchCountry {
			get { return CountryFactoryBase.IsCanada; }
		}

        /// <summary>
        /// French puts the field first: record "Client" and field "Nom" give "Nom de Client".
        /// </summary>
        public override string ConstructRecordName(string record, string field)
        {
            return field + " de " + record;
        }
		
		public override SimplyLanguage.LANGUAGE LanguageCode()
		{
			return LANGUAGE.FRENCH;
		}

        /// <summary>
        /// Seven known help-bar bitmaps map to their _Fr variants; any other name comes back
        /// unchanged.
        /// </summary>
        public override string GetHelpbarImageFileName(string fileName)
        {
            switch (fileName)
            {
                case "HelpSearchGreyXP.bmp":
                    return "HelpSearchGreyXP_Fr.bmp";
                case "HelpSearchXP.bmp":
                    return "HelpSearchXP_Fr.bmp";
                case "HelpSearchGreyC.bmp":
                    return "HelpSearchGreyC_Fr.bmp";
                case "HelpSearchC.bmp":
                    return "HelpSearchC_Fr.bmp";
                case "HWHelpSearch.bmp":
                    return "HWHelpSearch_Fr.bmp";
                case "HWHelpSearchOv.bmp":
                    return "HWHelpSearchOv_Fr.bmp";
                case "HWHelpSearchDown.bmp":
                    return "HWHelpSearchDown_Fr.bmp";
                default:
                    return fileName;
            }
        }
		
		protected override bool AllowUpperCaseOfTerms()
		{
            return false;
		}
		
		protected override WordToken CreateTermToken(ITerm iterm, string origString, string key)
		{
			return new WordTokenTermFr(iterm, origString, key);
		} 
		
		protected override GrammarTokenList CreateGrammarTokenList()
		{
			return new GrammarTokenListFr();
		}
		
		/// <summary>
		/// Both checks look at s[pos]. At least five characters must remain for the de-forms and
		/// four for the à-forms. The match ignores case, but the token keeps the original text. For
		/// example, s "De la liste" with pos 0 gives the token "De la" and sets pos to 5. When
		/// nothing matches, the method returns false and leaves pos unchanged.
		/// </summary>
		protected override bool IsSpecialWordToken(string s, ref int pos, GrammarTokenList gtl, string curr_word)
		{
			
			if (IsApostrophyWord(s, ref pos, gtl, curr_word)) {
				return true;
			}
			switch (s[pos]) {
				case 'D':
				case 'd':
					if (s.Length - pos < 5) {
						return false;
					} else {
						string substr = s.Substring(pos, 5);
						substr = substr.ToLower();
						if (substr.CompareTo("de l'") == 0 || substr.CompareTo("de la") == 0) {
							gtl.InsertToken(new WordTokenSimple(s.Substring(pos, 5)));
							pos = pos + 5;
							return true;
						}
					}
					break;
				case 'À':
				case 'à':
					if (s.Length - pos < 4) {
						return false;
					} else {
						string substr = s.Substring(pos, 4);
						substr = substr.ToLower();
						if (substr.CompareTo("à l'") == 0 || substr.CompareTo("à la") == 0) {
							gtl.InsertToken(new WordTokenSimple(s.Substring(pos, 4)));
							pos = pos + 4;
							return true;
						}
					}
					break;
			}
			
			return false;
		}
		
		/// <summary>
		/// When grammarTokenList.ChangedGender() is true, or the key is not listed, the result is
		/// an empty string. A listed key yields itself with _FIX1 appended.
		/// </summary>
		protected override string GetFixedString(string sFile, string sStringKey, GrammarTokenList grammarTokenList)
		{
			if (grammarTokenList.ChangedGender()) {
				return "";
			}
			switch (sStringKey) {
				case "ONETIMEVEND":
					return "ONETIMEVEND_FIX1";
					
				case "ONETIMECUST":
					return "ONETIMECUST_FIX1";
					
				case "NOCREDITREVERSEINSALE":
					return "NOCREDITREVERSEINSALE_FIX1";
					
				case "NOCREDITREVERSEINPUJ":
					return "NOCREDITREVERSEINPUJ_FIX1";
					
				case "RCALRTNOVENDOR":
					return "RCALRTNOVENDOR_FIX1";
					
				case "RCALRTNOCUSTOMER":
					return "RCALRTNOCUSTOMER_FIX1";
					
				case "ADJ_NOINV":
					return "ADJ_NOINV_FIX1";
					
				case "ADJ_NOINV_CEN":
					return "ADJ_NOINV_CEN_FIX1";
				case "ALRT_NOADJUSTCASH_CEN":
					return "ALRT_NOADJUSTCASH_CEN_FIX1";
				case "ALRT_NOADJUSTCASH_VEN":
					return "ALRT_NOADJUSTCASH_VEN_FIX1";
				case "ALRT_NOBILLLATERINCASHACCT_CEN":
					return "ALRT_NOBILLLATERINCASHACCT_CEN_FIX1";
				case "MSG_BATCHNOPRNTINV":
					return "MSG_BATCHNOPRNTINV_FIX1";
				case "MSG_BATCHDIFFINV":
					return "MSG_BATCHDIFFINV_FIX1";
				case "MSG_BATCHREVINV":
					return "MSG_BATCHREVINV_FIX1";
				case "ALRT_NOBILLLATERINCASHACCT":
					return "ALRT_NOBILLLATERINCASHACCT_FIX1";
					
				default:
					return "";
					
			}
		}
		
		
		/// <summary>
		/// This applies only when a word has been gathered and s[pos] is an apostrophe. The word
		/// plus the apostrophe, for example "l" giving "l'", becomes one token if the French lookup
		/// knows it as an article, preposition, negative adverb or pronoun; pos then moves one past
		/// the apostrophe.
		/// </summary>
		private bool IsApostrophyWord(string s, ref int pos, GrammarTokenList gtl, string curr_word)
		{
			String curr;
			if (curr_word.Length < 1 || s[pos] != '\'') {
				return false;
			} else {
				curr = curr_word + s[pos];
				if (WordTypeLookupFr.IsArticle(curr) || WordTypeLookupFr.IsPreposition(curr) || 
					WordTypeLookupFr.IsNegAdverb(curr) || WordTypeLookupFr.IsPronoun(curr)) {
					pos = pos + 1;
					gtl.InsertToken(new WordTokenSimple(curr));
					return true;
				}
			}
			
			return false;
		}
	}
}

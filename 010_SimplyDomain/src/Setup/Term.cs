/*
 * Abstract base for a replaceable word. The constructor builds singular and plural keys and
 * current texts through four abstract Create methods. GetReplacement maps a key back to the
 * current text and formats it for the language. Only the language code is kept, and the language
 * object is looked up again when formatting.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Setup
{
	public abstract class Term: ITerm
	{
		#region Member variables

		protected string m_key;
		protected string m_key_plur;
		protected string m_curr;
		protected string m_curr_plur;
        protected SimplyLanguage.LANGUAGE m_language;

		#endregion

		#region Initialization

		public Term(SimplyLanguage language)
		{
			// These virtual calls run before any subclass constructor body, so overrides may use
			// only the language argument and state that needs no subclass constructor, not fields
			// set in subclass constructors.
			m_key = this.CreateKey(language);
			m_key_plur = this.CreateKeyPlur(language);
			m_curr = this.CreateCurr(language);
			m_curr_plur = this.CreateCurrPlur(language);

            // This is set after the Create calls, so m_language is not yet valid inside them.
            m_language = language.LanguageCode();
		}

		protected abstract string CreateKey(SimplyLanguage language);
		protected abstract string CreateKeyPlur(SimplyLanguage language);
		protected abstract string CreateCurr(SimplyLanguage language);
		protected abstract string CreateCurrPlur(SimplyLanguage language);

        public abstract int CurrGender { get; }
        public abstract int DefaultGender { get; }

		#endregion

		#region Properties

		public string Key
		{
			get { return m_key; }
		}

		public string KeyPlur
		{
			get { return m_key_plur; }
		}

		public string Curr
		{
			get { return m_curr; }
		}

		public string CurrPlur
		{
			get { return m_curr_plur; }
		}

		#endregion

		#region Replace

        /// <summary>
        /// Return string value of the term in its defined case
        /// </summary>
        public virtual string GetReplacement(string key)
        {
            string result = "";
            // Case-insensitive match, singular first. When Key equals KeyPlur, as in WCBTerm, the
            // singular branch always wins, and a null key throws.
            if (key.ToLower().CompareTo(this.Key.ToLower()) == 0)
            {
                result = this.Curr;
            }
            else if (key.ToLower().CompareTo(KeyPlur.ToLower()) == 0)
            {
                result = this.CurrPlur;
            }
            else
            {
                // An unmatched key returns an empty string without formatting.
                return result;
            }

            SimplyLanguage language = SimplyLanguage.GetLanguage(m_language);
            result = language.FormatTermString(key, result);

            return result;
        }

		#endregion
	}
}

/*
 * Base for terms picked from a numbered resource list. A subclass supplies a resource key prefix,
 * a stored-id getter and setter, and optionally a feminine-id list. Term's constructor builds Key
 * and KeyPlur from suffix 0 and Curr and CurrPlur from the stored id plus one. This constructor
 * then fixes the current and default genders. The alternate lists read the same numbered
 * resources, so a list position matches the id that would select it.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	/// <summary>
	/// Represents the terms that are able to be changed via Terminology Wizard settings.
	/// </summary>
	public abstract class SelectableTerm: Term
    {
        #region Member variables

        /// <summary>
        /// Both genders are computed once in the constructor, so a later SetID does not update them
        /// on an existing instance.
        /// </summary>
        protected WordToken.WORD_GENDER m_curr_gender;
        protected WordToken.WORD_GENDER m_default_gender;

        #endregion

        #region Initialization

        public SelectableTerm(SimplyLanguage language)
            : base(language)
        {
            // This runs after Term's constructor, so the id read here can differ from the one used
            // for Curr only if the stored row changes in between. DefaultGender always uses id 0,
            // not DefaultID().
            m_curr_gender = GetGender(GetID(language));
            m_default_gender = GetGender(0);
        }

        #endregion

        #region Properties

        public override int CurrGender
        {
            get { return (int)m_curr_gender; }
        }

        public override int DefaultGender
        {
            get { return (int)m_default_gender; }
        }

        protected virtual string ResourceFile
        {
            get { return "ApArTerms"; }
        }
        #endregion

        #region Setter methods

        //SetTermFactory calls this.  Sets the instance fields for the corresponding terms.
        abstract public void SetID(CompTerm compTerm, short value);

        protected abstract string ResourceKey();

        /// <summary>
        /// Returns the saved (Curr) value from the compTerminologies table.
        /// </summary>
        protected abstract int GetDBID(SimplyLanguage language);

        #endregion

        #region GetID

        public virtual int GetID(SimplyLanguage language)
        {
            // Without an open connection, every subclass reports id 0, so Curr falls back to
            // suffix 1 of its resource key.
            if (ConnectionManager.Instance.IsConnectionOpen)
                return GetDBID(language);
            else
                return 0;
        }

        public virtual int DefaultID()
        {
            return 0;
        }

        #endregion

        #region Term creation

        protected override string CreateKey(SimplyLanguage language)
        {
            // Suffix 0 is reserved for the key text. Selectable wordings start at suffix 1, which
            // is why CreateCurr adds one to the id.
            return language.GetString(ResourceFile, this.ResourceKey() + "0");
        }

        protected override string CreateKeyPlur(SimplyLanguage language)
        {
            return language.GetString(ResourceFile, this.ResourceKey() + "PL0");
        }

        protected override string CreateCurr(SimplyLanguage language)
        {
            // Worked case: APPurchaseTerm with stored id 4 reads TERMAPPUR5 from ApArTerms.
            // Offline, the id is 0 and it reads TERMAPPUR1.
            return language.GetString(ResourceFile, this.ResourceKey() + (GetID(language) + 1).ToString());
        }

        protected override string CreateCurrPlur(SimplyLanguage language)
        {
            return language.GetString(ResourceFile, this.ResourceKey() + "PL" + (GetID(language) + 1).ToString());
        }
        #endregion

        /// <summary>
        /// Ids of the terms whose gender is feminine
        /// </summary>
        protected virtual int[] FemIdList()
        {
            // No ids are feminine unless a subclass overrides this.
            return new int[0];
        }

        /// <summary>
        /// Linear search. An id missing from the list, including a negative id or one past the
        /// list, gives masculine.
        /// </summary>
        private WordToken.WORD_GENDER GetGender(int id)
        {
            int[] listOfFemaleIds = FemIdList();

            foreach (int feminineId in listOfFemaleIds)
            {
                if (feminineId == id)
                    return WordToken.WORD_GENDER.FEMININE;
            }

            return WordToken.WORD_GENDER.MASCULINE;
        }

		#region AltTerms

		/// <summary>
		/// Returns the singular alternate list.
		/// </summary>
        public IBasicList GetSingularAltList(SimplyLanguage language)
        {
            return this.GetAltList(language, this.ResourceKey());
        }

		/// <summary>
		/// Returns the plural alternate list.
		/// </summary>
        public virtual IBasicList GetPluralAltList(SimplyLanguage language)
        {
            return this.GetAltList(language, this.ResourceKey() + "PL");
        }

        /// <summary>
        /// Counts up from 1 until GetString returns null, so a gap in the numbering ends the list
        /// early. Worked case: if TERMAPPUR1 to TERMAPPUR5 exist, the list has five entries, and
        /// entry index 4 is the text CreateCurr picks for id 4.
        /// </summary>
        private IBasicList GetAltList(SimplyLanguage language, string key)
        {
            IBasicList list = new BasicList<string>();
            bool doneGettingTerms = false;

            int count = 0;
            while (!doneGettingTerms)
            {
                count++;
                string term = language.GetString(ResourceFile, key + count.ToString());
                // Only null ends the loop. An empty string returned by GetString is still added.
                doneGettingTerms = (term == null);
                if (!doneGettingTerms)
                {
                    list.Add(term);
                }
            }

            return list;
        }

		#endregion
	}
}

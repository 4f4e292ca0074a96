/*
 * Abstract base for terms whose wording is not chosen from a numbered resource list. Term's
 * constructor has already called the Create methods; a subclass then rebuilds its current singular
 * and plural text in RecreateCurrAndPlural.
 */
using System.Collections.Generic;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public abstract class FreeFormTerm: Term
    {
        #region Initialization

        public FreeFormTerm(SimplyLanguage language)
            : base(language)
        {
            // This runs after Term's constructor has filled m_curr and m_curr_plur, so an override
            // can replace both values. It runs before any subclass constructor body, though, so it
            // must not rely on subclass fields set there.
            this.RecreateCurrAndPlural();
        }

        #endregion

        #region Abstract methods and properties

        protected abstract void RecreateCurrAndPlural();
        protected abstract List<string> DefaultTermList { get; }

        #endregion

        #region GetReplacement method
        public override string GetReplacement(string key)
        {
            // A null key throws here. Any key other than the plural key, including unrelated ones,
            // returns the singular Curr, and unlike Term.GetReplacement no FormatTermString step
            // is applied.
            bool isPlur = KeyPlur.ToLower().CompareTo(key.ToLower()) == 0;
            if (isPlur == false)

                return Curr;
            return CurrPlur;
        }
        #endregion

        #region Properties

        public override int CurrGender
        {
            // Gender is fixed at 0 for both the current and the default value, whatever wording
            // the subclass produces.
            get { return 0; }
        }

        public override int DefaultGender
        {
            get { return 0; }
        }

        #endregion
    }
}

using Sage.Simply.WebService;
using Simply.Domain.Utility;

namespace Simply.Domain.LearnSystem.Common {
    /// <summary>
    /// Supplies the language and SKU used to build the learn web service utilities.
    /// </summary>
    public abstract class LearnWebUtilParameters {
        /// <summary>
        /// Gets the Sku type in effect when this class created.  Must be overriden in derived classes
        /// </summary>
        public abstract SimplySKUs SimplySKU { get; }

        /// <summary>
        /// Gets the language in effect when this classed created
        /// </summary>
        public LanguageType LanguageType {
            get {
                // The language is read on every access, not stored, so it follows the current
                // application language.
                switch (SimplyLanguage.Instance.LanguageCode()) {
                    case SimplyLanguage.LANGUAGE.ENGLISH:
                        return LanguageType.English;
                    case SimplyLanguage.LANGUAGE.SPANISH:
                        return LanguageType.Spanish;
                    case SimplyLanguage.LANGUAGE.FRENCH:
                        return LanguageType.French;
                    // Any language code not listed falls back to English rather than failing.
                    default:
                        return LanguageType.English;

                }
            }
        }


    }
}

/*
 * Supplies the Excel export format for reports. It picks English or French number formats from the
 * user's export language and overrides the date format so it follows the company's date settings.
 * Both nested format classes compute their date format through the same static helper. That helper
 * builds lookup tables of long date, short date and separator choices per language and caches them
 * in static fields for the life of the process. Only English and French yield a date format; any
 * other language yields an empty string.
 */
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports.DataViewers
{
    public abstract class SimplyExcelFormat : ExcelFormat
    {
        /// <summary>
        /// Each of these six caches starts null, is filled on first use by the matching getter, and
        /// is then shared by every format instance.
        /// </summary>
        private static ListItemCollection m_englishLongLookup = null;
        private static ListItemCollection m_frenchLongLookup = null;
        private static ListItemCollection m_englishShortLookup = null;
        private static ListItemCollection m_frenchShortLookup = null;
        private static ListItemCollection m_englishSepLookup = null;
        private static ListItemCollection m_frenchSepLookup = null;

        public static ExcelFormat CreateSimplyExportFormat()
        {
            // Any language other than French, including unknown values, gets the English format.
            int language = UserPreference.Instance.XLLang;
            if(language == (int)SimplyLanguage.LANGUAGE.FRENCH)
            {
                return new ExcelFormatFrench();
            }
            else
            {
                return new ExcelFormatEnglish();
            }
        }

        class ExcelFormatEnglish : ExcelFormatSimpleEnglish
        {
            public override string DateFormatString
            {
                get
                {
                    // Computed on every read from the current preference, so a language change
                    // after the format was created is reflected here.
                    return SimplyExcelFormat.GetDateFormatStringForCurrLanguage();
                }
            }
        }

        class ExcelFormatFrench : ExcelFormatSimpleFrench
        {           
            public override string DateFormatString
            {
                get
                {
                    return SimplyExcelFormat.GetDateFormatStringForCurrLanguage();
                }
            }
        }

        protected static string GetDateFormatStringForCurrLanguage()
        {
            // The language is read again here rather than taken from the chosen format class, so
            // both classes give the same result for the same preference.
            int language = UserPreference.Instance.XLLang;
            if (language == (int)SimplyLanguage.LANGUAGE.ENGLISH || language == (int)SimplyLanguage.LANGUAGE.FRENCH)
            {
                // The company's long-date report setting is passed along with the three lookup
                // tables for the chosen language.
                return CompOther.CreateDateFormatString(
                                        language,
                                        GetLongDateCollection(language),
                                        GetShortDateCollection(language),
                                        GetSepDateCollection(language),
                                        CompOther.Instance.UseLongDateInReport);
                
            }
            else
            {
                return "";
            }
        }

        private static ListItemCollection GetLongDateCollection(int language)
        {
            // Only French gets its own cache; every other language shares the English one.
            SimplyLanguage simplyLang = SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)language);
            if (language == (int)SimplyLanguage.LANGUAGE.FRENCH)
            {
                // Filled on the first call only; later calls return the same collection without
                // rebuilding it.
                if (m_frenchLongLookup == null)
                {
                    m_frenchLongLookup = CompOther.GetLongDateCollection(simplyLang);
                }
                return m_frenchLongLookup;
            }
            else
            {
                if (m_englishLongLookup == null)
                {
                    m_englishLongLookup = CompOther.GetLongDateCollection(simplyLang);
                }
                return m_englishLongLookup;
            }
        }

        private static ListItemCollection GetShortDateCollection(int language)
        {
            // Uses the same caching as the long-date lookups, here for short date formats.
            SimplyLanguage simplyLang = SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)language);
            if (language == (int)SimplyLanguage.LANGUAGE.FRENCH)
            {
                if (m_frenchShortLookup == null)
                {
                    m_frenchShortLookup = CompOther.GetShortDateCollection(simplyLang);
                }
                return m_frenchShortLookup;
            }
            else
            {
                if (m_englishShortLookup == null)
                {
                    m_englishShortLookup = CompOther.GetShortDateCollection(simplyLang);
                }
                return m_englishShortLookup;
            }
        }

        private static ListItemCollection GetSepDateCollection(int language)
        {
            // Uses the same caching again, for date separators, which are built with
            // GetShortDateSepCollection.
            SimplyLanguage simplyLang = SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)language);
            if (language == (int)SimplyLanguage.LANGUAGE.FRENCH)
            {
                if (m_frenchSepLookup == null)
                {
                    m_frenchSepLookup = CompOther.GetShortDateSepCollection(simplyLang);
                }
                return m_frenchSepLookup;
            }
            else
            {
                if (m_englishSepLookup == null)
                {
                    m_englishSepLookup = CompOther.GetShortDateSepCollection(simplyLang);
                }
                return m_englishSepLookup;
            }
        }
    }
}

/*
 * Holds the user's choice between offline and online search in a lazily created single instance,
 * and runs a search according to that choice. The preferences are fetched once for the current
 * user through SearchWebUtil when the instance is built, falling back to offline when none come
 * back. Setting either flag sets the other to its opposite and posts a change notification for
 * each flag that actually changed. It then saves the preferences back through SearchWebUtil.
 */
using System;
using Sage.Simply.WebService.SearchWebUtils;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.WebService;
using Sage.Simply.Common;

namespace Simply.Domain.LearnSystem.Search
{
    /// <summary>
    /// Encapsulates the search preferences model behavior.
    /// </summary>
    public class SearchModel : Domain.LearnSystem.Common.LearnSystemModel
    {
        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the SearchModel class.
        /// </summary>
        private SearchModel()
        {
            // WebUtil has to be assigned first, since InitializePreference reads the preferences
            // through it.
            WebUtil = new Sage.Simply.WebService.SearchWebUtils.SearchWebUtil();
            InitializePreference();
        }
        #endregion

        /// <summary>
        /// Gets the single instance of the SearchModel.
        /// </summary>
        public static SearchModel Instance
        {
            get
            {
                // The instance is built on first access, which is when the preferences are
                // fetched.
                if (m_instance == null)
                {
                    m_instance = new SearchModel();
                }

                return m_instance;
            }
        }

        #region properties
        /// <summary>
        /// Returns whether or not offline search is selected
        /// </summary>
        public bool IsOfflineSearch
        {
            get { return Preference.IsOfflineSearch; }
            set
            {
                // Both flags are written as opposites, so exactly one is true after either setter
                // runs; the save call runs even when neither flag changed.
                SetIsOfflineSearch(value);
                SetIsOnlineSearch(!value);
                WebUtil.SetSearchPreferences(Preference, UserName);
            }
        }

        /// <summary>
        /// Returns whether or not online search is selected
        /// </summary>
        public bool IsOnlineSearch
        {
            get { return Preference.IsOnlineSearch; }
            set 
            { 
                SetIsOnlineSearch(value);
                SetIsOfflineSearch(!value);
                WebUtil.SetSearchPreferences(Preference, UserName);
            }
        }

        private SearchPreferences Preference
        {
            get { return m_preference; }
            set { m_preference = value; }
        }

        private SearchWebUtil WebUtil
        {
            get { return m_webUtil; }
            set { m_webUtil = value; }
        }

        #endregion

        #region methods
        /// <summary>
        /// Performs the actual search based on whether online or offline is selected by the user.
        /// </summary>
        /// <param name="window">Pointer to the parent window</param>
        public void Search(IntPtr window, string searchText)
        {
            // Offline hands the text to the desktop help search with the parent window; online
            // builds a search URL for the language in the created LearnWebUtilParameters and opens
            // it through FileManager.
            if (this.IsOfflineSearch)
            {
                SAHomeWindow.DoSearchHelpExt(window, searchText);
            }
            else
            {
                Domain.LearnSystem.Common.LearnWebUtilParameters parameters = VersionFactoryDomain.Instance.CreateLearnWebUtilParameters();
                FileManager.OpenFile(WebUtil.BuildSearchURL(searchText, parameters.LanguageType), false);
            }
        }

        private void SetIsOnlineSearch(bool value)
        {
            // Notifications fire only when the stored value differs; PostPropertySet sits in
            // finally so it is posted even if the assignment throws.
            if (Preference.IsOnlineSearch != value)
            {
                PrePropertySet("IsOnlineSearch", Preference.IsOnlineSearch, value);
                try
                {
                    Preference.IsOnlineSearch = value;
                }
                finally
                {
                    PostPropertySet("IsOnlineSearch", Preference.IsOnlineSearch);
                }
            }
        }

        private void SetIsOfflineSearch(bool value)
        {
            if (Preference.IsOfflineSearch != value)
            {
                PrePropertySet("IsOfflineSearch", Preference.IsOfflineSearch, value);
                try
                {
                    Preference.IsOfflineSearch = value;
                }
                finally
                {
                    PostPropertySet("IsOfflineSearch", Preference.IsOfflineSearch);
                }
            }
        }

        private void InitializePreference()
        {
            Preference = WebUtil.GetSearchPreferences(UserName);

            // With no stored preferences, offline search is the default and online is off; these
            // defaults are not saved until one of the setters runs.
            if (Preference == null)
            {
                Preference = new SearchPreferences();
                Preference.IsOfflineSearch = true;
                Preference.IsOnlineSearch = false;
            }
        }
        #endregion

        #region members

        private static SearchModel m_instance;
        private SearchPreferences m_preference;
        private SearchWebUtil m_webUtil;
        #endregion
    }
}

/*
 * Stores and loads each user's search preferences, two flags for online and offline search, as an
 * XML file in the user's preference folder through CacheManager, and builds a community search URL
 * from a query string.
 */
using System;
using System.Xml.Serialization;

namespace Sage.Simply.WebService.SearchWebUtils
{
    /// <summary>
    /// XmlSerializer writes this class under the XmlRoot name and namespace given here, so renaming
    /// a property changes the element names in the stored file.
    /// </summary>
    [XmlRoot( "SearchPreferences", Namespace = "http://www.ledger.example" )]
    public class SearchPreferences
    {
        private bool m_isOnlineSearch;

        public bool IsOnlineSearch
        {
            get { return m_isOnlineSearch; }
            set { m_isOnlineSearch = value; }
        }

        private bool m_isOfflineSearch;

        public bool IsOfflineSearch
        {
            get { return m_isOfflineSearch; }
            set { m_isOfflineSearch = value; }
        }
    }

    public class SearchWebUtil : SimplyWebUtils
    {
        private const string PREFFILENAME = "search.xml";

        public SearchWebUtil() : base()
        {
        }

        public override string Name
        {
            get { return "SearchWebUtil"; }
        }

        #region Search Specific Functions

        public SearchPreferences GetSearchPreferences(string userName)
        {
            WebCacheInfo cacheInfo = GetPrefWebCacheInfo(userName);
            // Any result that is not a SearchPreferences comes back as null, and no default object
            // is created.
            return CacheManager.DeserializeFromCache(cacheInfo, true) as SearchPreferences ;
        }

        public void SetSearchPreferences(SearchPreferences preference, string userName)
        {
            WebCacheInfo cacheInfo = GetPrefWebCacheInfo(userName);
            CacheManager.SerializeToCache(cacheInfo, preference);
        }

        public string BuildSearchURL(string searchString, LanguageType language)
        {
            // The query is URL-encoded so spaces and symbols survive; for "tax forms" the q
            // parameter becomes tax+forms.
            return "http://community.example/COMMUNITY/search/SearchResults.aspx?q=" + System.Web.HttpUtility.UrlEncode(searchString);
        }
        #endregion

        #region Private member functions

        /// <summary>
        /// This is the never-expiring file search.xml in the user preference folder, deserialized
        /// as SearchPreferences.
        /// </summary>
        private WebCacheInfo GetPrefWebCacheInfo(string userName)
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();
            webCacheInfo.FileName = GetUserPreferenceFolder(userName) + System.IO.Path.DirectorySeparatorChar + PREFFILENAME;
            webCacheInfo.Url = "";
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;
            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof(SearchPreferences);

            return webCacheInfo;
        }
    }
    #endregion
}

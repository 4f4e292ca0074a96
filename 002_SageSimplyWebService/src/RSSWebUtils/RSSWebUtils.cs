/*
 * Serves RSS data for a user: a shared list of feeds, each user's added feeds and feed
 * preferences, and the parsed items of a feed. Every list is read and written through
 * CacheManager. A private helper builds the WebCacheInfo for each list, setting the file path,
 * source URL, expiry and the type to deserialize. Readers that find nothing return an empty list
 * rather than null, and GetRSSFeedPreferences also saves that empty list. Feed items are cached in
 * two stages: parsed RSSContent lists sit in a per-feed file, which is filled from the feed's XML
 * only when it yields nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Sage.Simply.WebService.RSSWebUtils
{
    public class RSSWebUtils : SimplyWebUtils
    {
        /// <summary>
        /// These file names are joined onto the user, preference or shared folders by the helpers
        /// below, and RSSFEEDSFILENAME serves both the shared feed list and each user's added
        /// feeds.
        /// </summary>
        private const string RSSFEEDSFILENAME = "rssfeeds.xml";
        private const string RSSFEEDSPREFFILENAME = "rssfeedspref.xml";
        private const string RSSFEEDSREADFILENAME = "rssfeedsread.xml";
        private const string RSSCONTENTEXTENSION = ".xml";
        private const string RSSCONTENTFOLDER = "rss";

        public RSSWebUtils( LanguageType language ) : base( language ) { }
        
        public override string Name
        {
            get { return "RSSWebUtils"; }
        }

        #region Public Methods

        public List<RSSFeed> GetSimplyRSSFeeds()
        {
            // The shared list is looked up by file name, version id and sub-version id, and any
            // result that is not a List<RSSFeed> becomes null through the as cast and is replaced
            // below.
            List<RSSFeed> rssFeeds = GetGenericXmlContent( RSSFEEDSFILENAME, typeof( List<RSSFeed> ),
                                                            VersionsWebUtils.WebVersionIds.RSSFEEDS, GenericSubVersionId() ) as List<RSSFeed>;
             
            if ( rssFeeds == null )
            {
                rssFeeds = new List<RSSFeed>();
            }

            return rssFeeds;
        }

        public List<RSSFeed> GetUserAddedRSSFeeds( string userName )
        {
            WebCacheInfo cacheInfo = GetUserAddedRSSFeedsCacheInfo( userName );

            List<RSSFeed> rssFeeds = CacheManager.DeserializeFromCache( cacheInfo, true ) as List<RSSFeed>;

            if ( rssFeeds == null )
            {
                rssFeeds = new List<RSSFeed>();
            }

            return rssFeeds;
        }
        
        /// <summary>
        /// The whole list is written at once, so saving a partial list replaces the stored one.
        /// </summary>
        public void SaveUserAddedRSSFeeds( string userName, List<RSSFeed> rssFeeds )
        {
            WebCacheInfo cacheInfo = GetUserAddedRSSFeedsCacheInfo( userName );

            CacheManager.SerializeToCache( cacheInfo, rssFeeds );
        }

        public List<RSSFeedPreference> GetRSSFeedPreferences( string userName )
        {
            WebCacheInfo cacheInfo = GetPrefRSSCacheInfo( userName );

            List<RSSFeedPreference> preferences = CacheManager.DeserializeFromCache( cacheInfo, true ) as List<RSSFeedPreference>;

            // When nothing can be read, an empty list is created and also saved back to the
            // preference file.
            if ( preferences == null )
            {
                preferences = new List<RSSFeedPreference>();

                CacheManager.SerializeToCache( cacheInfo, preferences );
            }

            return preferences;
        }

        public void SaveRSSFeedPreferences( string userName, List<RSSFeedPreference> preferences )
        {
            WebCacheInfo cacheInfo = GetPrefRSSCacheInfo( userName );

            CacheManager.SerializeToCache( cacheInfo, preferences );
        }

        public List<RSSContent> GetRSSContent( string userName, RSSFeed rssFeed )
        {
            bool isCached = false;

            // Parsed items are cached in a per-feed file that expires on the feed's own
            // ExpiryPeriodType and ExpiryPeriod, so each feed can refresh at its own rate.
            WebCacheInfo cacheInfo = new WebCacheInfo();
            cacheInfo.FileName = GetFeedFileName( userName, rssFeed );
            cacheInfo.Url = "";
            cacheInfo.ExpiryPeriodType = rssFeed.ExpiryPeriodType;
            cacheInfo.ExpiryPeriod = rssFeed.ExpiryPeriod;
            cacheInfo.Type = typeof( List<RSSContent> );

            List<RSSContent> rssContents = CacheManager.DeserializeFromCache( cacheInfo, true, out isCached ) as List<RSSContent>;

            if ( rssContents == null )
            {
                // With nothing usable in the parsed cache, the raw feed is fetched from its URL
                // with no file name and expiry Always. It is then parsed and stored in the
                // per-feed file.
                WebCacheInfo xmlCacheInfo = new WebCacheInfo();

                xmlCacheInfo.FileName = "";
                xmlCacheInfo.Url = rssFeed.Url;
                xmlCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Always;
                xmlCacheInfo.ExpiryPeriod = 0;
                xmlCacheInfo.Type = null;

                XmlDocument rssDoc = CacheManager.GetCachedXmlDocument( xmlCacheInfo, true, out isCached );

                if ( rssDoc != null )
                {
                    rssContents = RSSContent.ParseForRSSContents(rssDoc);

                    CacheManager.SerializeToCache( cacheInfo, rssContents );
                }
            }

            // This covers a failed fetch (rssDoc null) as well as a null parse result, so the
            // caller always gets a list.
            if ( rssContents == null )
            {
                rssContents = new List<RSSContent>();
            }

            return rssContents;
        }
       
        //
        //  Create RSS feed from URL directly
        //
        public RSSFeed CreateRSSFeedFromURL( string url )
        {
            RSSFeed rssFeed = null;

            XmlDocument rssDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // document.
            rssDoc.XmlResolver = null;
            try
            {
                // The url is loaded directly, without CacheManager, and any exception from loading
                // or from ParseForRSSFeed leaves rssFeed null.
                rssDoc.Load( url );

                rssFeed = RSSFeed.ParseForRSSFeed( rssDoc );
                if ( rssFeed != null )
                {
                    // The source address is kept on the feed so GetRSSContent can later fetch its
                    // items from rssFeed.Url.
                    rssFeed.Url = url;
                }
            }
            catch ( Exception )
            {
                ;
            }

            return rssFeed;
        }
        #endregion

        #region Private member functions

        private WebCacheInfo GetPrefRSSCacheInfo( string userName )
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();
            webCacheInfo.FileName = GetUserPreferenceFolder( userName ) + Path.DirectorySeparatorChar + RSSFEEDSPREFFILENAME;
            webCacheInfo.Url = "";
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;
            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof( List<RSSFeedPreference> );

            return webCacheInfo;
        }

        private WebCacheInfo GetUserAddedRSSFeedsCacheInfo( string userName )
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();
            webCacheInfo.FileName = GetUserDataPath( userName ) + Path.DirectorySeparatorChar + RSSFEEDSFILENAME;
            webCacheInfo.Url = "";
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;
            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof( List<RSSFeed> );

            return webCacheInfo;
        }
 
        /// <summary>
        /// This is a per-user list of strings kept in rssfeedsread.xml under the user data path,
        /// with no expiry.
        /// </summary>
        private WebCacheInfo GetUserReadRSSContentCacheInfo( string userName )
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();
            webCacheInfo.FileName = GetUserDataPath( userName ) + Path.DirectorySeparatorChar + RSSFEEDSREADFILENAME;
            webCacheInfo.Url = "";
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;
            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof( List<string> );

            return webCacheInfo;
        }
 
        /// <summary>
        /// Feeds with Id.IsSimplyFeed share one cache under the shared data path, while other feeds
        /// are kept per user. With '/' as separator and Id.Id of 7, a shared feed maps to
        /// &lt;shared&gt;/rss/7.xml.
        /// </summary>
        private string GetFeedFileName( string userName, RSSFeed rssFeed )
        {
            string folderPath = "";
            if ( rssFeed.Id.IsSimplyFeed )
            {
                folderPath = GetSharedDataPath() + Path.DirectorySeparatorChar + RSSCONTENTFOLDER + Path.DirectorySeparatorChar;
            }
            else
            {
                folderPath = GetUserDataPath( userName ) + Path.DirectorySeparatorChar + RSSCONTENTFOLDER + Path.DirectorySeparatorChar;
            }

            return folderPath + rssFeed.Id.Id + RSSCONTENTEXTENSION;
        }

        #endregion
    }
}

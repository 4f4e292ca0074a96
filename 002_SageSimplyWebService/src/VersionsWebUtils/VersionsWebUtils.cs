/*
 * Tracks version records for web content: the current versions published online, a shared stored
 * copy, and each user's viewed versions. Each list is read and written through CacheManager using
 * a WebCacheInfo from a private helper. Reading current versions takes two passes: a local read
 * learns the expiry held in the file, then a read with the download URL uses that expiry. Both the
 * stored and the current reads first call CopyDefaultFile with a file from the application data
 * path. The stored read also falls back to that file when the shared copy yields nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Sage.Simply.WebService.VersionsWebUtils
{
    /// <summary>
    /// These are integer ids for kinds of web content; the shared RSS feed read passes RSSFEEDS as
    /// its version id.
    /// </summary>
    public class WebVersionIds
    {
        public const int TUTORIALS      = 1;
        public const int COURSES        = 2;
        public const int LOCATIONS      = 3;
        public const int RSSFEEDS       = 4;
        public const int FAQ            = 5;
        public const int BANNERAD       = 6;
        public const int BANNERHTML     = 7;
        public const int PROMOAD        = 8;
        public const int PROMOHTML      = 9;
        public const int PROMOINFO      = 10;
        public const int BANNERADGIF    = 11;
        public const int PROMOADGIF     = 12;
    }

    public class VersionsWebUtils : SimplyWebUtils 
    {
        private const string CURRENTVERSIONSFILENAME = "currvers.xml";

        private const string CACHEDVERSIONSFILENAME = "cachedvers.xml";
        
        private const string VIEWEDVERSIONSFILENAME = "viewedvers.xml";
        
        public VersionsWebUtils() : base()
        {
        }
        
        public override string Name
        {
            get { return "VersionsWebUtil"; }
        }

        /// <summary>
        /// This replaces the whole shared stored list in cachedvers.xml with the given one.
        /// </summary>
        public void SetStoreVersions( List<WebVersionInfo> versions )
        {
            WebCacheInfo cacheInfo = GetCachedWebCacheInfo();

            CacheManager.SerializeToCache( cacheInfo, versions );

        }
        
        public List<WebVersionInfo> GetStoredVersions()
        {
            // This is the fallback copy of cachedvers.xml in the application data path, also
            // handed to CopyDefaultFile before the shared file is read.
            string filePath = GetApplicationDataPath() + Path.DirectorySeparatorChar + CACHEDVERSIONSFILENAME;

            WebCacheInfo cacheInfo = GetCachedWebCacheInfo();
            
            CopyDefaultFile( cacheInfo, filePath ); 
            
            List<WebVersionInfo> versions = CacheManager.DeserializeFromCache( cacheInfo, true ) as List<WebVersionInfo>;

            // If the shared copy yields nothing, the same request is pointed at the application
            // data file and read again. If that also yields nothing, null is returned rather than
            // an empty list.
            if ( versions == null )
           {
               cacheInfo.FileName = filePath;
               cacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;

               versions = CacheManager.DeserializeFromCache( cacheInfo, true ) as List<WebVersionInfo>;
        }
            
            return versions;
        }
        
        public void SetViewedVersions( List<WebVersionInfo> versions, string userName )
        {
            WebCacheInfo cacheInfo = GetViewedWebCacheInfo( userName );
            
            CacheManager.SerializeToCache( cacheInfo, versions );
        }
        
        public List<WebVersionInfo> GetViewedVersions( string userName )
        {
            WebCacheInfo cacheInfo = GetViewedWebCacheInfo( userName );
            
            List<WebVersionInfo> versions = CacheManager.DeserializeFromCache( cacheInfo, true ) as List<WebVersionInfo>;

            // Viewed versions are per user, and when none can be read an empty list is returned,
            // never null.
            if ( versions == null )
            {
                versions = new List<WebVersionInfo>();
            }
 
            return versions;
        }
    
        public List<WebVersionInfo> GetCurrentVersions()
        {
            string filePath = GetApplicationDataPath() + Path.DirectorySeparatorChar + CURRENTVERSIONSFILENAME;

            WebCacheInfo cacheInfo = GetCurrentWebCacheInfo();
            
            CopyDefaultFile( cacheInfo, filePath ); 
        
            //
            // Now see if an expiry period has been downloaded...
            // If so, Store this so we can get the version file that
            // has not yet expired.
            //
            WebVersionInfoList infoList = CacheManager.DeserializeFromCache( cacheInfo, true ) as WebVersionInfoList;

            // The first pass read the shared currvers.xml with expiry Never. If it held a list,
            // its ExpiryPeriodType and ExpiryPeriod replace the request's, so a stored Week and 1
            // make the second pass use Week and 1. With no list, expiry becomes Always.
            if ( infoList != null )
            {
                cacheInfo.ExpiryPeriodType = infoList.ExpiryPeriodType;
                cacheInfo.ExpiryPeriod = infoList.ExpiryPeriod;
            }
            else
            {
                cacheInfo.ExpiryPeriodType = ExpiryPeriodType.Always;
            }
            
            // The second pass adds the download URL from GetWebDataUrl and passes false as the
            // second argument, unlike every other read in this class.
            cacheInfo.Url = GetWebDataUrl( CURRENTVERSIONSFILENAME );

            infoList = CacheManager.DeserializeFromCache( cacheInfo, false ) as WebVersionInfoList;

            // Only VersionList is returned, and the method yields null when the second read gives
            // no WebVersionInfoList, so callers must handle null.
            if ( infoList != null )
            {
                return infoList.VersionList;
            }
            else
            {
                return null;
            }
        }

        #region Private Memeber Functions
        
        /// <summary>
        /// Shared stored versions live in cachedvers.xml under the shared data path, with no URL,
        /// and never expire.
        /// </summary>
        private WebCacheInfo GetCachedWebCacheInfo()
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();

            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof( List<WebVersionInfo> );
            webCacheInfo.FileName = GetSharedDataPath() + Path.DirectorySeparatorChar + CACHEDVERSIONSFILENAME;
            webCacheInfo.Url = string.Empty;
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;

            return webCacheInfo;
        }

        private WebCacheInfo GetViewedWebCacheInfo( string userName )
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();

            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof( List<WebVersionInfo> );
            webCacheInfo.FileName = GetUserDataPath( userName ) + Path.DirectorySeparatorChar + VIEWEDVERSIONSFILENAME;
            webCacheInfo.Url = string.Empty;
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;

            return webCacheInfo;
        }

        /// <summary>
        /// Current versions live in currvers.xml under the shared data path, typed as
        /// WebVersionInfoList so the stored expiry settings are read along with the list.
        /// </summary>
        private WebCacheInfo GetCurrentWebCacheInfo()
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();
            
            webCacheInfo.ExpiryPeriod = 0;
            webCacheInfo.Type = typeof( WebVersionInfoList );
            webCacheInfo.FileName = GetSharedDataPath() + Path.DirectorySeparatorChar + CURRENTVERSIONSFILENAME;
            webCacheInfo.Url = string.Empty;
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;

            return webCacheInfo;
        }
        
        #endregion 
    }
    
    /// <summary>
    /// This is one XML-serialized version record; the default constructor sets every field to zero
    /// or an empty string.
    /// </summary>
    [XmlRoot( "VersionInfo", Namespace = "http://www.ledger.example" )]
    public class WebVersionInfo
    {
        private int m_id;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        
        private int m_subId;
        
        public int SubId
        {
            get { return m_subId; }
            set { m_subId = value; }
        }
 
        private string m_url;
     
        public string Url
        {
            get { return m_url; }
            set { m_url = value; }
        }
        
        private int m_version;
     
        public int Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        
        private int m_numOfItems;
     
        public int NumOfItems
        {
            get { return m_numOfItems; }
            set { m_numOfItems = value; }
        }
        
        private int m_numOfNewItems;
     
        public int NumOfNewItems
        {
            get { return m_numOfNewItems; }
            set { m_numOfNewItems = value; }
        }
        
        public WebVersionInfo()
        {
            m_id = 0;
            m_subId = 0;
            m_url = string.Empty;
            m_version = 0;
            m_numOfItems = 0;
            m_numOfNewItems = 0;
        }
        
        /// <summary>
        /// The source must be non-null, and its Url must be non-null too, because CopyTo calls
        /// Clone on it.
        /// </summary>
        public WebVersionInfo(WebVersionInfo versionInfo)
        {
            versionInfo.CopyTo( this );
        }

        /// <summary>
        /// Every field is copied into obj when obj is a WebVersionInfo, and nothing happens
        /// otherwise. String.Clone returns the same instance, so the copy shares the Url string,
        /// which immutability of strings allows.
        /// </summary>
        protected virtual void CopyTo( object obj )
        {
            WebVersionInfo info = obj as WebVersionInfo;

            if ( info != null )
            {
                info.m_id = m_id;
                info.m_subId = m_subId;
                info.m_url = m_url.Clone() as string;
                info.m_version = m_version;
                info.m_numOfItems = m_numOfItems;
                info.m_numOfNewItems = m_numOfNewItems;
            }
        }
    }

    /// <summary>
    /// Wraps the version list together with the expiry settings that GetCurrentVersions reads from
    /// the stored file and applies to its download request.
    /// </summary>
    [XmlRoot("VersionInfo", Namespace = "http://www.ledger.example")]
    public class WebVersionInfoList 
    {
        private ExpiryPeriodType m_expiryPeriodType;

        public ExpiryPeriodType ExpiryPeriodType
        {
            get { return m_expiryPeriodType; }
            set { m_expiryPeriodType = value; }
        }

        private int m_expiryPeriod;

        public int ExpiryPeriod
        {
            get { return m_expiryPeriod; }
            set { m_expiryPeriod = value; }
        }

        private List<WebVersionInfo> m_versionList;

        public List<WebVersionInfo> VersionList
        {
            get { return m_versionList; }
            set { m_versionList = value; }
        }

        public WebVersionInfoList()
        {
        }
    }
}

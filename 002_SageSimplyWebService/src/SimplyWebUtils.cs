/*
 * Finds XML learning content for one language and SKU. It builds a web-service URL and three local
 * folders: installed defaults beside the assembly, a shared cache under WebCacheManager's folder,
 * and a per-user folder. Reads then go through WebCacheManager, with expiry chosen by
 * WebVersionsManager. A read builds a WebCacheInfo, lets the versions manager choose refresh or no
 * refresh, seeds the cache from the installed default, and then loads. Only when that yields
 * nothing does it read the default file with expiry enforced. Successful reads report back through
 * PostGetWebContent so the version records follow what was actually loaded.
 */
using Sage.Simply.WebService.VersionsWebUtils;
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Sage.Simply.WebService
{
    /// <summary>
    /// Derived classes supply Name and may override SubFolder, which adds one folder level to every
    /// local path. The sub-version id built from Language and SimplySku pairs with a caller's
    /// version id to key WebVersionsManager records.
    /// </summary>
    public abstract class SimplyWebUtils : MarshalByRefObject
    {
        /// <summary>
        /// Folder under the executing assembly's directory that holds the installed default
        /// content.
        /// </summary>
        private const string ROOTPATH = "learn";
        /// <summary>
        /// Relative folder used under both the cache folder and the local application data folder.
        /// It is written with backslashes and converted to the platform separator wherever it is
        /// used.
        /// </summary>
        private const string SHAREDWEBPATH = "Sage Software\\Simply Accounting\\2009\\learn";
        private const string USERWEBPATH = "users";
        private const string PREFERENCEFOLDER = "preferences";


        private const string DEFAULTBASEURL = "http://webservices.example/SimplyAccounting/SimpleLearningCenter/Learn.asmx";

        // The service address is a setting (environment variable LEARN_WEBSERVICE_URL); the
        // built-in address is the default.
        private static string BASEURL
        {
            get { return Environment.GetEnvironmentVariable("LEARN_WEBSERVICE_URL") ?? DEFAULTBASEURL; }
        }

        /// <summary>
        /// Starts as Canada and feeds both the country folder segment of local paths and the
        /// country query parameter of service URLs.
        /// </summary>
        private Country m_country = Country.Canada;
        private LanguageType m_language;
        private SimplySKUs m_sku;
 
        public SimplyWebUtils()
            : this(LanguageType.Unspecified)
        {
        }

        public SimplyWebUtils(LanguageType language)
            : this(language, SimplySKUs.Unspecified)
        {
        }
          
        public SimplyWebUtils(LanguageType language, SimplySKUs sku)
        {
            m_language = language;
            m_sku = sku;
        }
        
        /// <summary>
        /// Forwards to the process-wide WebCacheManager flag, so setting it on one instance changes
        /// caching for every instance.
        /// </summary>
        public bool EnableCaching
        {
            get
            {
                return CacheManager.EnableCaching;
            }

            set
            {
                CacheManager.EnableCaching = value;
            }
        }
       
        public Country Country
        {
            get
            {
                return m_country;
            }
        }
        
        public LanguageType Language
        {
            get
            {
                return m_language;
            }
        }
        
        public SimplySKUs SimplySku
        {
            get
            {
                return m_sku;
            }
        }
 
        public abstract string Name
        {
            get;
        }
        
        protected virtual string SubFolder
        {
            get
            {
                return string.Empty;
            }
        }
 
        protected WebCacheManager CacheManager
        {
            get
            {
                return WebCacheManager.Instance;
            }
        }
        
        /// <summary>
        /// Sends a request to the service's status address with a 5-second timeout. Any response
        /// counts as online. Any exception, including a timeout or an HTTP error status, leaves the
        /// result false.
        /// </summary>
        public static bool IsOnline()
        {
            Uri uri = new Uri(BASEURL + "/status");
            WebRequest request = WebRequest.Create(uri);
            request.Timeout = 5000;
            bool result = false;

            try
            {
                WebResponse response = request.GetResponse();
                response.Close();
                result = true;
            }
            catch (Exception)
            {
            }
            
            return result;
        }

        
        /// <summary>
        /// Packs the SKU into the upper 16 bits and the language into the lower 16. Example: SKU
        /// value 3 and language value 2 give (3 &lt;&lt; 16) | 2 = 196610. GetSkuFromSubId and
        /// GetLanguageFromSubId reverse this.
        /// </summary>
        public static int CreateSubVersionId(LanguageType language, SimplySKUs sku)
        {
            int languageId = (int)language;

            // SKU gets pushed over 16 bits
            int skuId = ((int)sku) << 16;

            return skuId | (languageId & 0xFFFF); // clear upper 16 bits before merging;
        }
       
        /// <summary>
        /// Keeps bits 16 to 31 and shifts them down. Example: 196610 masks to 196608, and 196608
        /// &gt;&gt; 16 = 3.
        /// </summary>
        public static SimplySKUs GetSkuFromSubId(int subId)
        {
            return (SimplySKUs)((subId & 0xFFFF0000) >> 16);
        }

        /// <summary>
        /// Keeps only the low 16 bits. Example: 196610 &amp; 0xFFFF = 2.
        /// </summary>
        public static LanguageType GetLanguageFromSubId(int subId)
        {
            return (LanguageType)(subId & 0x0000FFFF);
        }

        /// <summary>
        /// Turns a local file name into a service URL. An extension other than XML (compared
        /// case-insensitively) is appended without its dot after an underscore, then the country,
        /// language and SKU enum names follow as query parameters. Example: "tips.htm" becomes
        /// BASEURL/tips_htm?country=Canada&amp;language=English&amp;sku=Basic. A name with no
        /// extension still gains the underscore, so "index" becomes "index_".
        /// </summary>
        protected string GetWebDataUrl(string fileName)
        {
            string baseUrl = BASEURL;
        
            string extension = Path.GetExtension(fileName);
            
            if (extension.Length > 0)
            {
                extension = extension.Substring(1); // get rid of dot
            }
            
            fileName = Path.GetFileNameWithoutExtension(fileName);

            if (extension.ToUpper() != "XML")
            {
                fileName += "_" + extension;
            }

            baseUrl = baseUrl + "/" + fileName;
            string parameters = "?country={0}&language={1}&sku={2}";

            parameters = string.Format(parameters, Country.ToString(), Language.ToString(), SimplySku.ToString());
            
            return baseUrl + parameters;
        }
        
        /// <summary>
        /// Builds &lt;assembly folder&gt;/learn[/SubFolder][/sku][/language]. An Unspecified SKU or
        /// language adds no segment. Example: Basic and English with no SubFolder give
        /// .../learn/pro/en.
        /// </summary>
        protected string GetApplicationDataPath()
        {
            string webPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + ROOTPATH;
            return webPath + GetSubFolderPath() + GetSimplySkuPath(SimplySku) + GetLanguagePath(Language);
        }
        
        /// <summary>
        /// With caching off this returns the default path itself, so reads go straight to the
        /// installed files. Otherwise the path sits under the cache manager's folder and adds a
        /// country segment, which the default path lacks.
        /// </summary>
        protected string GetSharedDataPath()
        {
            string sharedWebPath = string.Empty;

            if ( ! EnableCaching)
            {
                return GetApplicationDataPath();
            }

            sharedWebPath = CacheManager.CacheFolder + Path.DirectorySeparatorChar + SHAREDWEBPATH.Replace('\\', Path.DirectorySeparatorChar);
            return sharedWebPath + GetCountryPath(Country) + GetSubFolderPath() + GetSimplySkuPath(SimplySku) + GetLanguagePath(Language);
        }

        /// <summary>
        /// Unlike the other paths, this one uses the Unspecified SKU segment, which is empty, and
        /// has no language segment at all.
        /// </summary>
        protected string GetUserDataPath(string userName)
        {
            string userWebPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + 
                Path.DirectorySeparatorChar + SHAREDWEBPATH.Replace('\\', Path.DirectorySeparatorChar);
            return userWebPath + GetCountryPath(Country) + GetSubFolderPath() + GetSimplySkuPath(SimplySKUs.Unspecified);

        }
        
        protected string GetUserPreferenceFolder(string userName)
        {
            string userPreferenceFolderPath = GetUserDataPath(userName) + Path.DirectorySeparatorChar +
                PREFERENCEFOLDER;

            return userPreferenceFolderPath;
        }
       
        /// <summary>
        /// XmlDocument.Save takes the encoding for the XML declaration from the TextWriter. Writing
        /// through a StringWriter therefore yields a UTF-16 declaration.
        /// </summary>
        protected string GetXmlResponseString(XmlDocument xmlDocument)
        {
            string result = string.Empty;

            using (StringWriter stringWriter = new StringWriter())
            {
                xmlDocument.Save(stringWriter);
                result = stringWriter.ToString();
            }

            return result;
        }
        
        /// <summary>
        /// Copies the installed default only when the cache file is missing. An existing cached or
        /// downloaded copy is never overwritten here.
        /// </summary>
        protected void CopyDefaultFile(WebCacheInfo cacheInfo, string defaultFile)
        {
            if (EnableCaching && ! File.Exists(cacheInfo.FileName))
            {
                CacheManager.RestoreCacheFromFile(cacheInfo, defaultFile);
            }
        }

        /// <summary>
        /// IsCacheExpired treats Always as expired. Callers pass the result through
        /// ModifyCacheInfoForUpdates, which turns it into Never when no update is pending.
        /// </summary>
        protected WebCacheInfo CreateGenericWebCacheInfo(string fileName, Type cacheType)
        {
            WebCacheInfo cacheInfo = new WebCacheInfo();
            cacheInfo.FileName = GetSharedDataPath() + Path.DirectorySeparatorChar + fileName;
            cacheInfo.Url = GetWebDataUrl(fileName);
            cacheInfo.ExpiryPeriodType = ExpiryPeriodType.Always;
            cacheInfo.ExpiryPeriod = 0; 
            cacheInfo.Type = cacheType;

            return cacheInfo;
        }
        
        /// <summary>
        /// Order matters. The versions manager must set expiry and possibly the URL before
        /// CopyDefaultFile seeds the cache. The first read passes enforceExpiry false, so an
        /// expired entry or a failed web fetch can still fall back to the cached file. Example:
        /// with no pending update the entry is Never, so an existing cache file is loaded without
        /// contacting the service.
        /// </summary>
        protected object GetGenericXmlContent(string fileName, Type cacheType, int versionId, int subVersionId)
        {
            //Get the version, update it with the version manager and check the expire date
            string defaultFile = GetApplicationDataPath() + Path.DirectorySeparatorChar + fileName;
            WebCacheInfo info = CreateGenericWebCacheInfo(fileName, cacheType);

            WebVersionsManager.Instance.ModifyCacheInfoForUpdates(versionId, subVersionId, info);
           
            CopyDefaultFile(info, defaultFile);

            bool fromWeb;
            
            object result = CacheManager.DeserializeFromCache(info, false, out fromWeb);

            // Second chance: the installed default is read as Never with expiry enforced, so it
            // comes only from disk and never from the web. If that file is missing, the result
            // stays null. This branch skips PostGetWebContent, so nothing is marked viewed or
            // updated.
            if (result == null)
            {
                info.FileName = defaultFile;
                info.ExpiryPeriodType = ExpiryPeriodType.Never;
                result = CacheManager.DeserializeFromCache(info, true, out fromWeb);
            }
            else
            {
                PostGetWebContent(versionId, subVersionId, fromWeb);
            }

            return result;
        }
      
        /// <summary>
        /// Streaming counterpart of GetGenericXmlContent. A null type is enough because nothing is
        /// deserialized. fileOnly true means a download only ever writes into the cache file, never
        /// into memory. Returns whether a read started. After the downloader raises
        /// DownloadComplete, FinishDownloadWebContent must be called, and only that call updates
        /// version records.
        /// </summary>
        protected bool BeginDownloadWebContent(string fileName, int versionId, int subVersionId, WebDownloaders.WebDownloader downloader)
        {
            bool result = false;
            string defaultFile = GetApplicationDataPath() + Path.DirectorySeparatorChar + fileName;
            WebCacheInfo info = CreateGenericWebCacheInfo(fileName, null);

            WebVersionsManager.Instance.ModifyCacheInfoForUpdates(versionId, subVersionId, info);
          
            CopyDefaultFile(info, defaultFile);

            result = CacheManager.BeginDownloadContent(info, downloader, false, true);
            
            if (! result)
            {
                info.FileName = defaultFile;
                info.ExpiryPeriodType = ExpiryPeriodType.Never;
                result = CacheManager.BeginDownloadContent(info, downloader, true, true);
            }

            return result;
        }
         
        /// <summary>
        /// Closes the stream the cache manager handed the downloader, then records the version.
        /// FromWeb tells whether the content came from the service or from disk.
        /// </summary>
        protected void FinishDownloadWebContent(WebDownloaders.AsyncWebDownloader downloader, int versionId, int subVersionId)
        {
            CacheManager.FinishDownloadContent(downloader);
            PostGetWebContent(versionId, subVersionId, downloader.FromWeb);
        }
        
        /// <summary>
        /// Only a web fetch moves a pending update into the stored versions, which stops later
        /// refreshes for that id. Every successful read, from the web or from disk, marks the
        /// version viewed for the current user.
        /// </summary>
        protected virtual void PostGetWebContent(int versionId, int subVersionId, bool fromWeb)
        {
            if (fromWeb)
            {
                WebVersionsManager.Instance.UpdateVersion(versionId, subVersionId);
            }

            WebVersionsManager.Instance.ViewedVersion(versionId, subVersionId);
        }
        
        protected int GenericSubVersionId()
        {
            return CreateSubVersionId(Language, SimplySku);
        }
       
        private string GetSubFolderPath()
        {
            if (SubFolder != string.Empty)
            {
                return Path.DirectorySeparatorChar + SubFolder;
            }

            return string.Empty;
        }
       
        /// <summary>
        /// Only Canada and US map to folders. Any other country adds no segment, so its content
        /// sits directly under the shared folder.
        /// </summary>
        private string GetCountryPath(Country country)
        {
            switch (country)
            {
                case Country.Canada:
                    return Path.DirectorySeparatorChar + "can";
                case Country.US:
                    return Path.DirectorySeparatorChar + "US";
                default:
                    return string.Empty;
            }
        }
        
        private string GetLanguagePath(LanguageType languageType)
        {
            switch (languageType)
            {
                case LanguageType.English:
                    return Path.DirectorySeparatorChar + "en";
                case LanguageType.French:
                    return Path.DirectorySeparatorChar + "fr";
                case LanguageType.Spanish:
                    return Path.DirectorySeparatorChar + "es";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unspecified and any unlisted SKU yield no segment, and GetUserDataPath relies on this to
        /// leave the SKU out of its path.
        /// </summary>
        private string GetSimplySkuPath(SimplySKUs skuType)
        {
            switch (skuType)
            {
                case SimplySKUs.Lite:
                    return Path.DirectorySeparatorChar + "first step";
                case SimplySKUs.Basic:
                    return Path.DirectorySeparatorChar + "pro";
                case SimplySKUs.Premium:
                    return Path.DirectorySeparatorChar + "premium";
                case SimplySKUs.Enterprise:
                    return Path.DirectorySeparatorChar + "enterprise";
                case SimplySKUs.Accountants:
                    return Path.DirectorySeparatorChar + "accountants";
                default:
                    return string.Empty;
            }
        }
    }
}

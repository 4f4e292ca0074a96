/*
 * Single shared cache that stores web content as files under one folder. For each WebCacheInfo it
 * decides whether to read the local file, fetch the URL, or fall back to a stale copy. The
 * decision comes in two forms. GetCachedXmlDocument loads XML synchronously for
 * DeserializeFromCache. BeginDownloadContent hands a stream to a WebDownloader for an asynchronous
 * copy, and FinishDownloadContent later closes that stream. IsCacheExpired drives both forms, and
 * EnableCaching decides whether anything is written to disk.
 */
using Sage.Simply.WebService.WebDownloaders;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Sage.Simply.WebService
{
    public class WebCacheManager
    {
        private static WebCacheManager m_instance;
      
        public static WebCacheManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WebCacheManager();
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Shared by every SimplyWebUtils instance through their EnableCaching property. When
        /// false, no cache file is copied, created or saved.
        /// </summary>
        private bool m_enableCaching = true;
        private string m_cacheFolder = string.Empty;
 
        // Private Constructor because this is a Singleton
        private WebCacheManager()
        {
            InitializeCacheFolder();

        }

        public bool EnableCaching
        {
            get
            {
                return m_enableCaching;
            }

            set
            {
                m_enableCaching = value;
            }
        }

        public string CacheFolder
        {
            get
            {
                return m_cacheFolder;
            }
        }
 
        /// <summary>
        /// Copies the default file over the cache file, creating its folder first. Any failure,
        /// such as a missing default file, is ignored, and the caller then simply finds no cache
        /// file.
        /// </summary>
        public void RestoreCacheFromFile(WebCacheInfo cachInfo, string originalFile)
        {
            if ( ! EnableCaching)
            {
                return;
            }
            
            try
            {
                // Don't copy the same file
                if (originalFile != cachInfo.FileName)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cachInfo.FileName));
                    File.Copy(originalFile, cachInfo.FileName, true);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Overload for callers that do not need to know whether the content came from the web.
        /// </summary>
        public object DeserializeFromCache(WebCacheInfo cacheInfo, bool enforceExpiry)
        {
            bool fromWeb;

            return DeserializeFromCache(cacheInfo, enforceExpiry, out fromWeb);
        }

        /// <summary>
        /// Returns null when no document was obtained or when it does not deserialize into
        /// cacheInfo.Type. Type must be set, because the serializer is constructed from it outside
        /// the error handling.
        /// </summary>
        public object DeserializeFromCache(WebCacheInfo cacheInfo, bool enforceExpiry, out bool fromWeb)
        {
            XmlDocument xmlDoc = GetCachedXmlDocument(cacheInfo, enforceExpiry, out fromWeb);

            if (xmlDoc != null)
            {
                return DeserializeXml(cacheInfo.Type, xmlDoc);
            }

            return null;
        }

        /// <summary>
        /// Writes objectToSave using cacheInfo.Type and returns the document, even when caching is
        /// off and nothing reaches disk.
        /// </summary>
        public XmlDocument SerializeToCache(WebCacheInfo cacheInfo, object objectToSave)
        {
            return SerializeAndSaveToXml(objectToSave, cacheInfo.Type, cacheInfo.FileName);
        }

        /// <summary>
        /// Chooses the source for a streamed read. An unexpired file is opened and passed to the
        /// downloader. An expired one is fetched again from Url, unless expiry is enforced and the
        /// entry is Never. If nothing started and expiry is not enforced, an existing file serves
        /// as a stale copy. With fileOnly true a download needs a cache file to write into, so with
        /// caching off no download runs. On success the stream stays open until
        /// FinishDownloadContent closes it.
        /// </summary>
        public bool BeginDownloadContent(WebCacheInfo cacheInfo, WebDownloader downloader, bool enforceExpiry, bool fileOnly)
        {
            bool result = false;
            Stream stream = null;

            if ( ! IsCacheExpired(cacheInfo)) // not expired
            {
                try
                {
                    stream = new FileStream(cacheInfo.FileName, FileMode.Open);
                    result = downloader.BeginRead(stream);
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                // if we are not enforcing the expiry or the cache says we 
                // do not need refreshing then skip it
                if ((!enforceExpiry) || (cacheInfo.ExpiryPeriodType != ExpiryPeriodType.Never))
                {
                    if (cacheInfo.Url != null && cacheInfo.Url != string.Empty)
                    {
                        if (EnableCaching)
                        {
                            try
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(cacheInfo.FileName));
                                // FileMode.Create truncates any existing cache file before the
                                // download begins.
                                stream = new FileStream(cacheInfo.FileName, FileMode.Create);
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                        if (!fileOnly && stream == null)
                        {
                            stream = new MemoryStream();
                        }

                        if (stream != null)
                        {
                            result = downloader.BeginRead(cacheInfo.Url, stream);
                            
                            // A download that did not start would leave a truncated cache file, so
                            // that file is deleted. A memory stream only needs closing.
                            if (!result)
                            {
                                stream.Close();

                                try
                                {
                                    if (stream is FileStream)
                                    {
                                        File.Delete(cacheInfo.FileName);
                                    }
                                }
                                catch(Exception ex)
                                {
                                }
                            }
                        }
                    }
                }

                // Stale fallback. It runs only when expiry is not enforced and the file still
                // exists. After a failed download it usually does not exist, because that file was
                // truncated and deleted above.
                if (!enforceExpiry && !result && File.Exists(cacheInfo.FileName))
                {
                    try
                    {
                        stream = new FileStream(cacheInfo.FileName, FileMode.Open);
                    }
                    catch (Exception ex)
                    {

                    }

                    result = downloader.BeginRead(stream);
                }
            }

            // Closes any stream opened here when no read started.
            if (!result && stream != null)
            {
                stream.Close();
            }

            return result;
        }

        /// <summary>
        /// Call only after the downloader's read has finished. Closing the handed-over stream
        /// flushes a cache file's downloaded bytes to disk.
        /// </summary>
        public void FinishDownloadContent(AsyncWebDownloader downloader)
        {
            downloader.OutStream.Close();
        }
       
        /// <summary>
        /// Same source choice as BeginDownloadContent, but loading synchronously. An unexpired file
        /// is read. Otherwise the URL is read with DTDs ignored and no resolver, then saved to the
        /// cache file, and fromWeb becomes true only after a successful web load. If that fails and
        /// expiry is not enforced, an existing stale file is returned instead. Example: a Never
        /// entry whose file exists is never expired, so the service is not contacted. A Never entry
        /// with no file and enforceExpiry true returns null.
        /// </summary>
        public XmlDocument GetCachedXmlDocument(WebCacheInfo cacheInfo, bool enforceExpiry, out bool fromWeb)
        {
            XmlDocument xmlDoc = null;
            fromWeb = false;

            if ( ! IsCacheExpired(cacheInfo)) // not expired
            {
                xmlDoc = new XmlDocument();

                try
                {
                    // A file that fails to parse yields null without trying the web, because the
                    // entry was not expired.
                    xmlDoc.Load(cacheInfo.FileName);
                }
                catch (Exception ex)
                {
                    xmlDoc = null;
                }
            }
            else
            {
                // if we are not enforcing the expiry or the cache says we 
                // do not need refreshing then skip it
                if ((! enforceExpiry) || (cacheInfo.ExpiryPeriodType != ExpiryPeriodType.Never))
                {
                    if (cacheInfo.Url != null && cacheInfo.Url != string.Empty)
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;

                        try
                        {
                            XmlReaderSettings settings = new XmlReaderSettings();
                            settings.DtdProcessing = DtdProcessing.Ignore;
                            settings.XmlResolver = null;

                            using (XmlReader reader = XmlReader.Create(cacheInfo.Url, settings))
                            {
                                xmlDoc.Load(reader);
                            }

                            fromWeb = true;
                        }
                        catch (Exception ex)
                        {
                            xmlDoc = null;
                        }

                        if (xmlDoc != null)
                        {
                            // Save failures are ignored, and the loaded document is still
                            // returned.
                            SaveXmlDocument(xmlDoc, cacheInfo.FileName);
                        }
                    }
                }
                
                if ( ! enforceExpiry && xmlDoc == null && File.Exists(cacheInfo.FileName))
                {
                    xmlDoc = new XmlDocument();

                    try
                    {
                        xmlDoc.Load(cacheInfo.FileName);
                    }
                    catch (Exception ex)
                    {
                        xmlDoc = null;
                    }
                }
            }

            return xmlDoc;
        }
 
        private void InitializeCacheFolder()
        {
            // The all-users documents folder (CSIDL_COMMON_DOCUMENTS); where the runtime has none
            // (Mono on Linux), its all-users application data folder.
            m_cacheFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            if (m_cacheFolder == string.Empty) m_cacheFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        [DllImport("shell32", EntryPoint = "SHGetFolderPath")]
        static extern long SHGetFolderPath(IntPtr hwndOwnder, int nFolder, IntPtr hToken, uint dwFlags, StringBuilder pszPath);
      
        private bool HasAccessToPath(string cachePath)
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();

            DirectoryInfo info = new DirectoryInfo(cachePath);
            AuthorizationRuleCollection rules = info.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

            bool result = false;
            bool foundUser = false;

            foreach (FileSystemAccessRule rule in rules)
            {
                if (identity.User.Equals(rule.IdentityReference))
                {
                    result = ((rule.FileSystemRights & FileSystemRights.Write) != 0);
                    foundUser = true;
                    break;
                }
            }

            if (! foundUser)
            {
                foreach (FileSystemAccessRule rule in rules)
                {
                    if (identity.Groups.Contains(rule.IdentityReference))
                    {
                        result = ((rule.FileSystemRights & FileSystemRights.Write) != 0);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Round-trips through a string so the serializer's output becomes an XmlDocument that
        /// SaveXmlDocument can write.
        /// </summary>
        private XmlDocument SerializeToXml(object o, Type type)
        {
            XmlDocument xmlDocument = new XmlDocument();

            using (StringWriter stringWriter = new StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stringWriter, o);
                xmlDocument.LoadXml(stringWriter.ToString());
            }

            return xmlDocument;
        }
 
        private XmlDocument SerializeAndSaveToXml(object o, Type type, string fileName)
        {
            XmlDocument xmlDocument = SerializeToXml(o, type);
            SaveXmlDocument(xmlDocument, fileName);

            return xmlDocument;
        }
       
        /// <summary>
        /// Does nothing with caching off or without a file name. It creates the folder first and
        /// returns false on any error rather than throwing.
        /// </summary>
        private bool SaveXmlDocument(XmlDocument xmlDocument, string fileName)
        {
            bool result = false;

            if (EnableCaching && fileName != null && fileName != string.Empty)
            {
                // Need to make sure the directory exists, which it most likely won't
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    xmlDocument.Save(fileName);

                    result = true;
                }
                catch (Exception ex)
                {
                }
            }

            return result;
        }
        
        /// <summary>
        /// Writes the document out as text and feeds that text to an XmlSerializer for type.
        /// Content that does not match the type ends in a swallowed exception and a null result.
        /// </summary>
        private object DeserializeXml(Type type, XmlDocument xmlDocument)
        {
            object instance = null;

            using (StringWriter stringWriter = new StringWriter())
            {
                xmlDocument.Save(stringWriter);

                using (StringReader stringReader = new StringReader(stringWriter.ToString()))
                {
                    XmlSerializer serializer = new XmlSerializer(type);

                    try
                    {
                        instance = serializer.Deserialize(stringReader);
                    }
                    catch (Exception ex)
                    {
                        // just gun it if you cannot determine the type
                    }
                }
            }
            
            return instance;
        }

        /// <summary>
        /// A missing file is always expired. Otherwise Year, Month, Day and Week add ExpiryPeriod
        /// units to the last write time; for example, Week with period 2 expires 14 days after the
        /// write. Never keeps the file valid. Always has no case, so its result stays true. A write
        /// time in the future counts as expired, even for Never.
        /// </summary>
        private bool IsCacheExpired(WebCacheInfo cacheInfo)
        {
            bool result = true;
            
            if (File.Exists(cacheInfo.FileName))
            {
                DateTime lastWrite = File.GetLastWriteTime(cacheInfo.FileName);

                switch (cacheInfo.ExpiryPeriodType)
                {
                    case ExpiryPeriodType.Year:
                        result = DateTime.Now > lastWrite.AddYears(cacheInfo.ExpiryPeriod);
                        break;
                    case ExpiryPeriodType.Month:
                        result = DateTime.Now > lastWrite.AddMonths(cacheInfo.ExpiryPeriod);
                        break;
                    case ExpiryPeriodType.Day:
                        result = DateTime.Now > lastWrite.AddDays(cacheInfo.ExpiryPeriod);
                        break;
                    case ExpiryPeriodType.Week:
                        result = DateTime.Now > lastWrite.AddDays(cacheInfo.ExpiryPeriod * 7);
                        break;
                    case ExpiryPeriodType.Never:
                        result = false;
                        break;
                }
                
                result = (result || lastWrite > DateTime.Now); // if it doesn't exist OR if the expiry time has elasped OR it's older than now expired            
            }

            return result;
        }
    }
}

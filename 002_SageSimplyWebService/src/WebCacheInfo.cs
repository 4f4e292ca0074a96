/*
 * Holds the settings for one cached content item: the local file, the source URL, the expiry rule,
 * and the type used to deserialize its XML. SimplyWebUtils and WebVersionsManager fill and adjust
 * these values, and WebCacheManager acts on them.
 */
using System;

namespace Sage.Simply.WebService
{
    public class WebCacheInfo
    {
        private string m_fileName;
        private string m_url;
        private ExpiryPeriodType m_expiryPeriodType;
        private int m_expiryPeriod;
        private Type m_type;

        /// <summary>
        /// Defaults to an empty file name and URL, Never expiry and no type. With an empty URL the
        /// cache manager never tries a web fetch.
        /// </summary>
        public WebCacheInfo()
            : this("", "", ExpiryPeriodType.Never, 0, null)
        {
        }

        public WebCacheInfo(string fileName, string url, 
            ExpiryPeriodType expiryPeriodType, int expiryPeriod, Type type)
        {
            m_fileName = fileName;
            m_url = url;
            m_expiryPeriodType = expiryPeriodType;
            m_expiryPeriod = expiryPeriod;
            m_type = type;
        }

        /// <summary>
        /// The source's FileName and Url must be non-null, because CopyTo calls Clone on both.
        /// </summary>
        public WebCacheInfo(WebCacheInfo cacheInfo)
        {
            cacheInfo.CopyTo(this);
        }
        
        public string FileName
        {
            get
            {
                return m_fileName;
            }

            set
            {
                m_fileName = value;
            }
        }
 
        public string Url
        {
            get
            {
                return m_url;
            }

            set
            {
                m_url = value;
            }
        }
        
        public ExpiryPeriodType ExpiryPeriodType
        {
            get
            {
                return m_expiryPeriodType;
            }

            set
            {
                m_expiryPeriodType = value;
            }
        }
        
        /// <summary>
        /// Number of ExpiryPeriodType units counted from the file's last write time. IsCacheExpired
        /// ignores it for Never and Always.
        /// </summary>
        public int ExpiryPeriod
        {
            get
            {
                return m_expiryPeriod;
            }

            set
            {
                m_expiryPeriod = value;
            }
        }
 
        public Type Type
        {
            get
            {
                return m_type;
            }

            set
            {
                m_type = value;   
            }
        }

        /// <summary>
        /// Does nothing when obj is not a WebCacheInfo. Being virtual, it lets a subclass copy its
        /// own fields as well.
        /// </summary>
        protected virtual void CopyTo(object obj)
        {
            WebCacheInfo info = obj as WebCacheInfo;

            if (info != null)
            {
                info.m_fileName = m_fileName.Clone() as string;
                info.m_url = m_url.Clone() as string;
                info.m_expiryPeriodType = m_expiryPeriodType;
                info.m_expiryPeriod = m_expiryPeriod;
                info.m_type = m_type;
            }
        }
    }
}

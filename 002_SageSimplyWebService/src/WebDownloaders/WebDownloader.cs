/*
 * Base for the downloaders WebCacheManager drives. BeginRead with a URL copies remote content into
 * outStream, BeginRead with only a stream supplies local content, and both return whether the read
 * started. Subclasses set OutStream and FromWeb, which callers read once the read completes.
 */
using System.IO;

namespace Sage.Simply.WebService.WebDownloaders
{
    public abstract class WebDownloader
    {
        private Stream m_outStream;
        private bool m_fromWeb;
        /// <summary>
        /// Milliseconds, as applied to WebRequest.Timeout; the default is 10 seconds.
        /// </summary>
        private int m_timeout = 10000; 

        public WebDownloader()
        {

        }

        public abstract bool BeginRead(string url, Stream outStream);
        public abstract bool BeginRead(Stream outStream);

        public int Timeout
        {
            get
            {
                return m_timeout;
            }

            set
            {
                m_timeout = value;
            }
        }

        public Stream OutStream
        {
            get
            {
                return m_outStream;
            }

            protected set
            {
                m_outStream = value;
            }
        }

        public bool FromWeb
        {
            get
            {
                return m_fromWeb;
            }
            protected set
            {
                m_fromWeb = value;
            }
        }
    }
}

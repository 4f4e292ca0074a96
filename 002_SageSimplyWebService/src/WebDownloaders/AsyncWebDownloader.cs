/*
 * Copies a web response into the output stream in 512-byte chunks on asynchronous callbacks, or
 * accepts an already open local stream. It raises DownloadComplete once the data is in place. A
 * non-null Response marks a web transfer in progress, and while it is set both BeginRead forms
 * refuse new work.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Sage.Simply.WebService.WebDownloaders
{
    public class AsyncWebDownloader : WebDownloader
    {
        private byte[] m_buffer;
        private WebResponse m_response;
 
        /// <summary>
        /// Raised once per accepted read: synchronously inside BeginRead(Stream), or on the
        /// callback that finishes a web transfer. Handlers must therefore be attached before
        /// starting and may run on another thread.
        /// </summary>
        public event EventHandler DownloadComplete;
 
        public AsyncWebDownloader()
        {

        }
        private byte[] Buffer 
        {
            get
            {
                return m_buffer;
            }

            set
            {
                m_buffer = value;
            }
        }

        private WebResponse Response
        {
            get
            {
                return m_response;
            }

            set
            {
                m_response = value;
            }
        }

        /// <summary>
        /// GetResponse blocks for up to Timeout milliseconds, so only the body copy is
        /// asynchronous. FromWeb becomes true before any bytes arrive. If the request itself fails,
        /// the response is released and false is returned, leaving the downloader free for another
        /// read.
        /// </summary>
        public override bool BeginRead(string url, Stream outStream)
        {
            if (Response == null)
            {
                Uri uri = new Uri(url);
                WebRequest request = WebRequest.Create(uri);
                request.Timeout = Timeout;

                try
                {
                    
                    Response = request.GetResponse();
                    Buffer = new byte[512];

                    Stream resultStream = Response.GetResponseStream();
                    OutStream = outStream;
                    FromWeb = true;

                    resultStream.BeginRead(Buffer, 0, Buffer.Length, 
                        new AsyncCallback(EndRead), resultStream);
                
                    return true;
                }
                catch (Exception ex)
                {
                    if (Response != null)
                    {
                        Response.Close();
                        Response = null;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Copies no data: the stream is kept as OutStream for the caller to read, and FromWeb is
        /// false. Returns false while a web transfer is running.
        /// </summary>
        public override bool BeginRead(Stream outStream)
        {
            if (Response == null)
            {
                OutStream = outStream;
                FromWeb = false;

                if (DownloadComplete != null)
                {
                    DownloadComplete(this, new EventArgs());
                }

                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Each callback writes what arrived and starts the next read into the same buffer, so the
        /// chain runs only one read at a time.
        /// </summary>
        private void EndRead(IAsyncResult asyncResult)
        {
            Stream resultStream = asyncResult.AsyncState as Stream; 
            try
            {
                int bytesRead = resultStream.EndRead(asyncResult);
            
                // Zero bytes marks the end of the stream. Response is cleared then, or when the
                // transfer fails, so the downloader can be reused afterward.
                if (bytesRead > 0)
                {
                    OutStream.Write(Buffer, 0, bytesRead);
                    resultStream.BeginRead(Buffer, 0, Buffer.Length, new AsyncCallback(EndRead), resultStream);
                    return;
                }
            }
            catch (Exception)
            {
                // A failed transfer does not count as content from the web, so its version is
                // not recorded and the next read fetches it again.
                FromWeb = false;
            }

            resultStream.Close();
            Response.Close();
            Response = null;

            if (DownloadComplete != null)
            {
                DownloadComplete(this, new EventArgs());
            }
        }
    }
}

// Test support: stands in for the web content server, which is outside the project. It serves the
// files a test puts in Files from http://127.0.0.1:<free port>/ and counts requests per path.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Accounting.Tests.WebContent
{
    public sealed class LocalWebServer : IDisposable
    {
        /// <summary>
        /// Listens on the address built in the constructor. Dispose closes it, which ends Serve.
        /// </summary>
        private readonly HttpListener m_listener = new HttpListener();
        private readonly Thread m_thread;

        /// <summary>
        /// Maps an absolute request path such as /learn/tutorials to the text served for it. Tests
        /// may change an entry while the server runs.
        /// </summary>
        public readonly ConcurrentDictionary<string, string> Files = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Counts every request per path, including those answered with 404.
        /// </summary>
        public readonly ConcurrentDictionary<string, int> Hits = new ConcurrentDictionary<string, int>();
        public readonly string Url;

        public LocalWebServer()
        {
            // Binding a TcpListener to port 0 makes the system pick a free port. The port is read
            // and the probe stopped so that HttpListener can bind to it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Url = "http://127.0.0.1:" + port + "/";
            // HttpListener prefixes must end in a slash, which Url does.
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            // A background thread does not keep the test process alive.
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        public int HitCount(string path)
        {
            int count;
            return Hits.TryGetValue(path, out count) ? count : 0;
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                // GetContext throws once the listener is closed. Returning here is how the thread
                // ends.
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }

                string path = context.Request.Url.AbsolutePath;
                Hits.AddOrUpdate(path, 1, (key, count) => count + 1);

                string body;
                if (Files.TryGetValue(path, out body))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                // Closing the response sends it. A 404 has an empty body.
                context.Response.Close();
            }
        }

        /// <summary>
        /// Removes the folders a test's cache files left empty, from folder up to (not including) root.
        /// </summary>
        public static void RemoveEmptyFolders(string folder, string root)
        {
            // Example: if cache\a\b is empty, b is deleted, then a if it is now empty, and the
            // loop stops at root. The length check never deletes root or anything above it.
            while (folder != null && folder.Length > root.Length && Directory.Exists(folder) &&
                   Directory.GetFileSystemEntries(folder).Length == 0)
            {
                Directory.Delete(folder);
                folder = Path.GetDirectoryName(folder);
            }
        }

        public void Dispose()
        {
            m_listener.Close();
            // Waits up to five seconds for Serve to return.
            m_thread.Join(5000);
        }
    }
}

/*
 * Checks how RSS feed content is fetched and cached, using a LocalWebServer and an RSSWebUtils
 * subclass that exposes the path of a feed's cache file under the user "tester". First the feed is
 * read from a URL; it then gets a random id, which decides its cache file. GetRSSContent is then
 * called repeatedly while the test changes the served feed, backdates the cache file and stops the
 * server. Hit counts and returned titles together show when the network is used and when the cache
 * is.
 */
using System;
using System.IO;
using System.Linq;
using Sage.Simply.WebService;
using Sage.Simply.WebService.RSSWebUtils;
using Xunit;

namespace Accounting.Tests.WebContent
{
    [Collection("WebContent")]
    public class RssFeedTests
    {
        // Gives the test the user folder the code keeps user-added feeds in.
        private class UserRss : RSSWebUtils
        {
            public UserRss() : base(LanguageType.English) { }
            /// <summary>
            /// The path is the user data folder for "tester", then rss, then the feed id plus
            /// ".xml". The test expects GetRSSContent("tester", feed) to write that file.
            /// </summary>
            public string FeedCacheFile(RSSFeed feed)
            {
                return Path.Combine(GetUserDataPath("tester"), "rss", feed.Id.Id + ".xml");
            }
        }

        /// <summary>
        /// Builds an RSS 2.0 document with a channel site link. Each title becomes an item whose
        /// link is the site address plus the title, and every item has the same pubDate. Titles are
        /// not escaped.
        /// </summary>
        private static string Feed(params string[] titles)
        {
            return "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>News</title><link>http://127.0.0.1/site</link>" +
                string.Concat(titles.Select(t => "<item><title>" + t + "</title><link>http://127.0.0.1/" + t +
                    "</link><pubDate>Mon, 07 Dec 2026 10:00:00 GMT</pubDate></item>")) + "</channel></rss>";
        }

        [Fact]
        public void FeedIsDownloadedParsedAndServedFromCacheUntilItExpires()
        {
            UserRss rss = new UserRss();
            LocalWebServer server = new LocalWebServer();
            string cacheFile = null;

            try
            {
                server.Files["/feed.xml"] = Feed("One", "Two");
                // This is the first request for /feed.xml. The channel's link becomes the feed's
                // SiteLink.
                RSSFeed feed = rss.CreateRSSFeedFromURL(server.Url + "feed.xml");
                Assert.Equal("http://127.0.0.1/site", feed.SiteLink);
                // A random id between 1000000 and int.MaxValue names the cache file, so it cannot
                // clash with an id-1 feed added by other tests.
                feed.Id.Id = new Random().Next(1000000, int.MaxValue);
                cacheFile = rss.FeedCacheFile(feed);

                // The second request: nothing is cached yet, so the items are fetched and written
                // to cacheFile.
                var items = rss.GetRSSContent("tester", feed);
                Assert.Equal(new[] { "One", "Two" }, items.Select(i => i.Title));
                Assert.Equal("http://127.0.0.1/Two", items[1].Link);
                // The pubDate is given in GMT, so the date is compared after converting to UTC.
                Assert.Equal(new DateTime(2026, 12, 7), items[0].Date.Value.ToUniversalTime().Date);
                Assert.True(File.Exists(cacheFile));

                // Fresh cache: the changed feed is not fetched.
                server.Files["/feed.xml"] = Feed("Three");
                Assert.Equal(new[] { "One", "Two" }, rss.GetRSSContent("tester", feed).Select(i => i.Title));
                // Two requests so far, one from CreateRSSFeedFromURL and one from the first read,
                // so this read came from the cache.
                Assert.Equal(2, server.HitCount("/feed.xml"));

                // Expired cache (feed lifetime is one day): fetched again.
                File.SetLastWriteTime(cacheFile, DateTime.Now.AddDays(-2));
                // The backdated cache is older than the one-day lifetime, so the feed is fetched
                // again (third request).
                Assert.Equal(new[] { "Three" }, rss.GetRSSContent("tester", feed).Select(i => i.Title));
                Assert.Equal(3, server.HitCount("/feed.xml"));

                // Server unreachable: the cached items are served while the cache is fresh; an
                // expired cache gives nothing, so the next read tries the network again.
                server.Dispose();
                // The cache was rewritten by the read at 374, so it is fresh and serves Three
                // without the server.
                Assert.Equal(new[] { "Three" }, rss.GetRSSContent("tester", feed).Select(i => i.Title));
                File.SetLastWriteTime(cacheFile, DateTime.Now.AddDays(-2));
                Assert.Empty(rss.GetRSSContent("tester", feed));
            }
            finally
            {
                // This runs even after the earlier Dispose in the try block.
                server.Dispose();
                if (cacheFile != null) File.Delete(cacheFile);
                // Removes the folders that caching this one feed created under
                // LocalApplicationData.
                if (cacheFile != null) LocalWebServer.RemoveEmptyFolders(Path.GetDirectoryName(cacheFile),
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            }
        }
    }
}

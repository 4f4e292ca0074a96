/*
 * Tests the learning-centre models against a LocalWebServer. Each test fills the server's Files
 * with XML for the request paths the models ask for, builds a model over a small web-utils
 * subclass, and checks the lists the model exposes and how often the server was hit. The nested
 * subclasses only expose their base classes' cache-path helpers, so a test can name the files it
 * expects to be written and hand them to WithServer. The environment variable and the cache
 * folders belong to the whole process. For that reason every test sits in the WebContent
 * collection, and xUnit does not run tests of one collection in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Sage.Simply.WebService;
using Sage.Simply.WebService.CoursesWebUtils;
using Sage.Simply.WebService.RSSWebUtils;
using Simply.Domain.GettingStarted.NewToSimply;
using Simply.Domain.LearnSystem.Banner;
using Simply.Domain.LearnSystem.Courses;
using Simply.Domain.LearnSystem.RSS;
using Simply.Domain.LearnSystem.Tutorials;
using Xunit;

namespace Accounting.Tests.WebContent
{
    // The learning-centre lists come from the web service (the local server here) through the
    // shared content cache; each test removes the cache files it made.
    [Collection("WebContent")]
    public class LearningCentreTests
    {
        /// <summary>
        /// Shared gives the full path of a file in the shared cache folder, so the test can list
        /// tutorials.xml for deletion.
        /// </summary>
        private class Tutorials : NewToSimplyWebUtils
        {
            public Tutorials() : base(LanguageType.English, SimplySKUs.Basic) { }
            public string Shared(string name) { return Path.Combine(GetSharedDataPath(), name); }
        }

        /// <summary>
        /// Shared covers the location and course lists. Pref covers the per-user preference file
        /// that holds the chosen location, for the current Windows user name that the test also
        /// passes to SelectLocation.
        /// </summary>
        private class Courses : CoursesWebUtils
        {
            public Courses() : base(LanguageType.English) { }
            public string Shared(string name) { return Path.Combine(GetSharedDataPath(), name); }
            public string Pref(string name) { return Path.Combine(GetUserPreferenceFolder(Environment.UserName), name); }
        }

        private class Banner : BannerWebUtils
        {
            public Banner() : base(LanguageType.English, SimplySKUs.Basic) { }
            public string Shared(string name) { return Path.Combine(GetSharedDataPath(), name); }
        }

        /// <summary>
        /// Gives three roots: Shared for the published feed list and the items of shared feeds,
        /// User for the user's own feed list and feed caches, and Pref for the user's feed
        /// preferences.
        /// </summary>
        private class Rss : RSSWebUtils
        {
            public Rss() : base(LanguageType.English) { }
            public string Shared(string name) { return Path.Combine(GetSharedDataPath(), name); }
            public string User(string name) { return Path.Combine(GetUserDataPath(Environment.UserName), name); }
            public string Pref(string name) { return Path.Combine(GetUserPreferenceFolder(Environment.UserName), name); }
        }

        // Runs body against a fresh local server that the code reaches through LEARN_WEBSERVICE_URL;
        // files are the cache files to delete before and after.
        private static void WithServer(string[] files, Action<LocalWebServer> body)
        {
            // The server is created before the try, so a failure to start it skips the cleanup and
            // leaves no variable to reset.
            LocalWebServer server = new LocalWebServer();
            try
            {
                // Leftover cache files from an earlier run are removed so the model under test
                // must fetch from the server. The hit-count assertions rely on this.
                Array.ForEach(files, File.Delete);
                Environment.SetEnvironmentVariable("LEARN_WEBSERVICE_URL", server.Url + "learn");
                body(server);
            }
            finally
            {
                // The server is closed first and the variable cleared next, so a later test cannot
                // reach a closed server through a stale address.
                server.Dispose();
                Environment.SetEnvironmentVariable("LEARN_WEBSERVICE_URL", null);
                Array.ForEach(files, File.Delete);
                // Each file's folder is pruned against both roots, so folders left empty under
                // either one are removed. Each call stops at the first folder that still holds
                // entries.
                foreach (string file in files)
                {
                    LocalWebServer.RemoveEmptyFolders(Path.GetDirectoryName(file), WebCacheManager.Instance.CacheFolder);
                    LocalWebServer.RemoveEmptyFolders(Path.GetDirectoryName(file),
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
                }
            }
        }

        /// <summary>
        /// Builds one TutorialInfo element. The values are joined without escaping, so callers pass
        /// plain text only.
        /// </summary>
        private static string Tutorial(string language, string type, string link)
        {
            return "<TutorialInfo><Language>" + language + "</Language><TutorialType>" + type +
                   "</TutorialType><Link>" + link + "</Link></TutorialInfo>";
        }

        [Fact]
        public void TutorialModelsLoadTheTutorialsForTheirLanguageAndKind()
        {
            Tutorials web = new Tutorials();
            WithServer(new[] { web.Shared("tutorials.xml") }, server =>
            {
                // There are three entries: an English document, a French video, and a video for
                // all languages. The English model should keep the first and third.
                server.Files["/learn/tutorials"] = "<?xml version=\"1.0\"?><ArrayOfTutorialInfo>" +
                    Tutorial("English", "Document", "intro.pdf") + Tutorial("French", "Video", "video-fr.avi") +
                    Tutorial("All", "Video", "tour.avi") + "</ArrayOfTutorialInfo>";

                TutorialModel tutorials = new TutorialModel(web);
                tutorials.LoadTutorials(false);
                // The French entry is dropped and the server's order is kept.
                Assert.Equal(new[] { "intro.pdf", "tour.avi" }, tutorials.TutorialList.Select(t => t.Link));

                // The Getting Started list keeps only the videos; it is read from the cache.
                NewToSimplyModel newToSimply = new NewToSimplyModel(web);
                newToSimply.LoadTutorials(false);
                // Only tour.avi is left: it is the one video whose language is English or All.
                Assert.Equal(new[] { "tour.avi" }, newToSimply.TutorialList.Select(t => t.Link));
                // With true, all three entries come back, the French one included.
                tutorials.LoadTutorials(true);
                Assert.Equal(3, tutorials.TutorialList.Count);
                // There was exactly one request for the three loads, so the second model and the
                // reload were both served from tutorials.xml written by the first load.
                Assert.Equal(1, server.HitCount("/learn/tutorials"));
            });
        }

        [Fact]
        public void CourseLocationsCoursesAndTheChosenLocationAreLoaded()
        {
            Courses web = new Courses();
            // The course location preference file is in this list, so the test starts with no
            // chosen location.
            WithServer(new[] { web.Shared("locations.xml"), web.Shared("courses.xml"), web.Pref("courselocation.xml") }, server =>
            {
                server.Files["/learn/locations"] = "<?xml version=\"1.0\"?><ArrayOfLocationInfo>" +
                    "<LocationInfo><LocationId>4</LocationId><City>Toronto</City></LocationInfo>" +
                    "<LocationInfo><LocationId>9</LocationId><City>Calgary</City></LocationInfo></ArrayOfLocationInfo>";
                // A start date one week ahead, at midnight, keeps both courses inside the upcoming
                // period the model shows.
                string start = DateTime.Now.Date.AddDays(7).ToString("yyyy-MM-dd");
                server.Files["/learn/courses"] = "<?xml version=\"1.0\"?><ArrayOfCourseInfo>" +
                    "<CourseInfo><LId>31</LId><ScheduleId>2</ScheduleId><Location>9</Location>" +
                    "<StartDate>" + start + "T00:00:00</StartDate><Language>All</Language></CourseInfo>" +
                    "<CourseInfo><LId>32</LId><ScheduleId>2</ScheduleId><Location>4</Location>" +
                    "<StartDate>" + start + "T00:00:00</StartDate><Language>All</Language></CourseInfo></ArrayOfCourseInfo>";

                // With the preference file deleted, the chosen location reads as 0.
                Assert.Equal(0, web.GetSelectedLocation(Environment.UserName));
                // Chooses Calgary (location 9) and writes it to the user's preference file.
                web.SelectLocation(9, Environment.UserName);

                // the learning centre's courses model: the locations, the user's chosen one, and
                // the courses given there in the next months
                CoursesModel model = new CoursesModel(new Courses());
                // The model is built over a second Courses instance, so location 9 below can only
                // have come from the preference file.
                model.LoadLocations(false);
                // The cities keep the server's order.
                Assert.Equal(new[] { "Toronto", "Calgary" }, model.LocationList.Select(l => l.City));
                Assert.Equal(9, model.SelectedLocation);
                // Course 31 is at location 9 and course 32 at location 4 (Toronto), so Single
                // passes only if the list is filtered to the chosen location.
                CourseInfo course = model.CourseList.Single();
                Assert.Equal(31, course.LId);
                // The string All in the XML is read as LanguageType.All.
                Assert.Equal(LanguageType.All, course.Language);
            });
        }

        [Fact]
        public void NewsFeedsAndTheSelectedFeedsItemsAreLoaded()
        {
            Rss web = new Rss();
            // rss/7.xml in the shared folder is where feed 7's items are cached.
            WithServer(new[] { web.Shared("rssfeeds.xml"), web.Shared(Path.Combine("rss", "7.xml")),
                               web.User("rssfeeds.xml"), web.Pref("rssfeedspref.xml") }, server =>
            {
                // Feed 7 is marked as a shared feed, and its Url points back at /news.xml on the
                // same server. Its cache lifetime is one day.
                server.Files["/learn/rssfeeds"] = "<?xml version=\"1.0\"?><ArrayOfRSSFeed><RSSFeed>" +
                    "<Id><Id>7</Id><IsSimplyFeed>true</IsSimplyFeed></Id><Url>" + server.Url + "news.xml</Url>" +
                    "<ExpiryPeriodType>Day</ExpiryPeriodType><ExpiryPeriod>1</ExpiryPeriod></RSSFeed></ArrayOfRSSFeed>";
                server.Files["/news.xml"] = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>News</title>" +
                    "<item><title>Year-end</title><link>http://127.0.0.1/a</link></item>" +
                    "<item><title>Payroll</title><link>http://127.0.0.1/b</link></item></channel></rss>";

                RSSWidgetModel widget = new RSSWidgetModel(web);
                widget.LoadRSSFeeds(false);
                RSSFeed feed = widget.RSSFeedsModel.DisplayRSSFeeds.Single();
                Assert.Equal(7, feed.Id.Id);
                // After loading, a feed is shown but no content is selected until a feed is
                // chosen.
                Assert.Null(widget.RSSContentModel.SelectedContent);

                // Setting the selected feed is what fetches and shows its items. Nothing else is
                // called before the next assertions.
                widget.RSSFeedsModel.SelectedRSSFeed = feed;
                Assert.Equal(new[] { "Year-end", "Payroll" }, widget.RSSContentModel.DisplayContentList.Select(c => c.Title));
                // The first item is selected as soon as the list is filled.
                Assert.Equal("Year-end", widget.RSSContentModel.SelectedContent.Title);
                Assert.Equal("Read the full story", widget.RSSContentModel.ContentSiteLinkName);
                Assert.True(widget.CanRemoveLinks);
            });
        }

        [Fact]
        public void UserFeedsAreAddedReorderedAndRemovedButSharedFeedsStay()
        {
            Rss web = new Rss();
            // rss/1.xml is in the user folder because the feed added here gets id 1.
            WithServer(new[] { web.Shared("rssfeeds.xml"), web.Shared(Path.Combine("rss", "7.xml")), web.User("rssfeeds.xml"),
                               web.User(Path.Combine("rss", "1.xml")), web.Pref("rssfeedspref.xml") }, server =>
            {
                server.Files["/learn/rssfeeds"] = "<?xml version=\"1.0\"?><ArrayOfRSSFeed><RSSFeed>" +
                    "<Id><Id>7</Id><IsSimplyFeed>true</IsSimplyFeed></Id><Url>" + server.Url + "news.xml</Url></RSSFeed></ArrayOfRSSFeed>";
                // Both feeds serve a channel with a link and no items, which is enough for AddFeed
                // to accept blog.xml.
                server.Files["/news.xml"] = server.Files["/blog.xml"] =
                    "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><link>http://127.0.0.1/</link></channel></rss>";
                RSSWidgetModel widget = new RSSWidgetModel(web);
                widget.LoadRSSFeeds(false);
                Func<RSSWidgetModel, int[]> ids = w => w.RSSFeedsModel.DisplayRSSFeeds.Select(f => f.Id.Id).ToArray();

                widget.ViewMode = RSSWidgetModel.ViewModeEnum.Add;
                // /missing.xml is not in Files, so the server answers 404.
                widget.RSSFeedsAddModel.FeedUrl = server.Url + "missing.xml";
                Assert.False(widget.RSSFeedsAddModel.AddFeed());
                // A failed add returns false and leaves the widget in Add mode, so the user can
                // correct the address.
                Assert.Equal(RSSWidgetModel.ViewModeEnum.Add, widget.ViewMode);
                widget.RSSFeedsAddModel.FeedUrl = server.Url + "blog.xml";
                // A successful add returns the widget to Normal mode and selects the new feed.
                Assert.True(widget.RSSFeedsAddModel.AddFeed());
                Assert.Equal(RSSWidgetModel.ViewModeEnum.Normal, widget.ViewMode);
                Assert.False(widget.RSSFeedsModel.SelectedRSSFeed.Id.IsSimplyFeed);
                // The user's feed gets id 1 and is placed after the shared feed.
                Assert.Equal(new[] { 7, 1 }, ids(widget));

                // Moves the selected feed (feed 1) to the top.
                Assert.True(widget.RSSFeedsSortModel.MoveSelectedFeed(RSSFeedsSortModel.MoveDirection.MoveTop));
                Assert.Equal(new[] { 1, 7 }, ids(widget));

                // Another session reads the added feed and the order back from the user's files.
                RSSWidgetModel again = new RSSWidgetModel(new Rss());
                // A fresh widget over a fresh Rss reads the same user files, so the new order 1, 7
                // must have been saved.
                again.LoadRSSFeeds(false);
                Assert.Equal(new[] { 1, 7 }, ids(again));
                again.RSSFeedsModel.SelectedRSSFeed = again.RSSFeedsModel.DisplayRSSFeeds[1];
                // Index 1 is shared feed 7, which cannot be removed.
                Assert.False(again.RSSFeedsRemoveModel.RemoveSelectedFeed());
                again.RSSFeedsModel.SelectedRSSFeed = again.RSSFeedsModel.DisplayRSSFeeds[0];
                // Feed 1 was added by the user, so it can be removed. The selection is cleared
                // afterwards.
                Assert.True(again.RSSFeedsRemoveModel.RemoveSelectedFeed());
                Assert.Equal(new[] { 7 }, ids(again));
                Assert.Null(again.RSSFeedsModel.SelectedRSSFeed);
            });
        }

        [Fact]
        public void BannerIsCompleteOnceItsThreePartsAreDownloaded()
        {
            Banner web = new Banner();
            WithServer(new[] { web.Shared("bannerad.xml"), web.Shared("banner.htm"), web.Shared("bannerad.gif") }, server =>
            {
                // The three request paths map to bannerad.xml, banner.htm and bannerad.gif in the
                // shared folder.
                server.Files["/learn/bannerad"] = "<ads/>";
                server.Files["/learn/banner_htm"] = "<html>Banner</html>";
                server.Files["/learn/bannerad_gif"] = "GIF89a";
                BannerModel banner = new BannerModel(web);
                // The test waits on DownloadCompleted instead of assuming the banner is complete
                // when LoadBanner returns. If the event is not raised within ten seconds, the
                // assertion fails.
                ManualResetEvent completed = new ManualResetEvent(false);
                banner.DownloadCompleted += delegate { completed.Set(); };

                banner.LoadBanner();
                Assert.True(completed.WaitOne(10000));
                // HtmlFile is the shared cache copy of banner_htm, holding the served text.
                Assert.Equal(web.Shared("banner.htm"), banner.HtmlFile);
                Assert.Equal("<html>Banner</html>", File.ReadAllText(banner.HtmlFile));
                // The image is requested once.
                Assert.Equal(1, server.HitCount("/learn/bannerad_gif"));
            });
        }
    }
}

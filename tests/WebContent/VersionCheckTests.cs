/*
 * Checks the version comparison that decides when new learning content is announced. Each test
 * serves a version list from LocalWebServer at /learn/currvers, points LEARN_WEBSERVICE_URL at it,
 * and calls ReloadVersions on the process-wide WebVersionsManager. UpdatesModel and the manager
 * are singletons, so the files currvers.xml and cachedvers.xml, and viewedvers.xml in the second
 * test, are deleted before and after each test. Deleting them keeps one test's lists out of
 * another's. The second test also checks the text of the new-content notice and the format of a
 * course link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Simply.WebService;
using Sage.Simply.WebService.CoursesWebUtils;
using Sage.Simply.WebService.VersionsWebUtils;
using Simply.Domain.LearnSystem.Courses;
using Simply.Domain.LearnSystem.Updates;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.WebContent
{
    [Collection("WebContent")]
    public class VersionCheckTests
    {
        // Gives the test the shared cache folder the code keeps the version lists in.
        private class Versions : VersionsWebUtils
        {
            /// <summary>
            /// The path of a file in the shared cache folder, where the version lists are kept.
            /// </summary>
            public string SharedFile(string name) { return Path.Combine(GetSharedDataPath(), name); }
            public string UserFile(string name) { return Path.Combine(GetUserDataPath(Environment.UserName), name); }
        }

        /// <summary>
        /// Builds one stored version entry with SubId 0, matching the SubId of the served entries.
        /// </summary>
        private static WebVersionInfo Version(int id, int version, int items)
        {
            return new WebVersionInfo { Id = id, SubId = 0, Version = version, NumOfItems = items };
        }

        [Fact]
        public void NewerServerVersionIsAnUpdateAndEqualOrOlderIsNot()
        {
            Versions versions = new Versions();
            string[] files = { versions.SharedFile("currvers.xml"), versions.SharedFile("cachedvers.xml") };
            LocalWebServer server = new LocalWebServer();

            try
            {
                // Deletes lists left by an earlier run, so the comparison uses only what this test
                // serves and stores.
                Array.ForEach(files, File.Delete);
                // The version list the server publishes: tutorials 3, courses 3, FAQ 3.
                server.Files["/learn/currvers"] =
                    "<?xml version=\"1.0\"?><VersionInfo xmlns=\"http://www.ledger.example\">" +
                    "<ExpiryPeriodType>Always</ExpiryPeriodType><ExpiryPeriod>0</ExpiryPeriod><VersionList>" +
                    "<WebVersionInfo><Id>1</Id><SubId>0</SubId><Version>3</Version><NumOfItems>12</NumOfItems></WebVersionInfo>" +
                    "<WebVersionInfo><Id>2</Id><SubId>0</SubId><Version>3</Version><NumOfItems>5</NumOfItems></WebVersionInfo>" +
                    "<WebVersionInfo><Id>5</Id><SubId>0</SubId><Version>3</Version><NumOfItems>7</NumOfItems></WebVersionInfo>" +
                    "</VersionList></VersionInfo>";
                Environment.SetEnvironmentVariable("LEARN_WEBSERVICE_URL", server.Url + "learn");
                // The versions already downloaded: tutorials 2 (older), courses 3 (equal), FAQ 4 (newer).
                versions.SetStoreVersions(new List<WebVersionInfo> { Version(1, 2, 10), Version(2, 3, 5), Version(5, 4, 7) });

                // The served list is compared entry by entry, on Id and SubId, with the stored
                // one.
                WebVersionsManager.Instance.ReloadVersions();
                Assert.True(WebVersionsManager.Instance.IsUpdateAvailable(WebVersionIds.TUTORIALS, 0));
                // The tutorials entry grew from 10 items to 12, so there are 2 new items.
                Assert.Equal(2, WebVersionsManager.Instance.UpdatedVersions[0].NumOfNewItems);
                // Courses are at version 3 on both sides, so there is no update.
                Assert.False(WebVersionsManager.Instance.IsUpdateAvailable(WebVersionIds.COURSES, 0));
                // The stored FAQ version 4 is newer than the served 3, which does not count as an
                // update.
                Assert.False(WebVersionsManager.Instance.IsUpdateAvailable(WebVersionIds.FAQ, 0));

                // Server unreachable: the last downloaded list is used.
                server.Dispose();
                // With no server, ReloadVersions still completes and reports the list as loaded.
                // Tutorials version 3 against the stored 2 still shows an update.
                WebVersionsManager.Instance.ReloadVersions();
                Assert.True(WebVersionsManager.Instance.HasLoaded);
                Assert.True(WebVersionsManager.Instance.IsUpdateAvailable(WebVersionIds.TUTORIALS, 0));
            }
            finally
            {
                server.Dispose();
                Environment.SetEnvironmentVariable("LEARN_WEBSERVICE_URL", null);
                Array.ForEach(files, File.Delete);
                // Only the shared folder is pruned, because both files are in it.
                LocalWebServer.RemoveEmptyFolders(Path.GetDirectoryName(files[0]), WebCacheManager.Instance.CacheFolder);
            }
        }

        [Fact]
        public void TheNewContentNoticeAndACoursesLinkAreBuilt()
        {
            Versions versions = new Versions();
            // viewedvers.xml is deleted, so no served item counts as already viewed.
            string[] files = { versions.SharedFile("currvers.xml"), versions.SharedFile("cachedvers.xml"), versions.UserFile("viewedvers.xml") };
            LocalWebServer server = new LocalWebServer();
            try
            {
                Array.ForEach(files, File.Delete);
                // Tutorials (3 items) and courses (1 item), each in English (sub id 1) and French (2),
                // none of them viewed yet.
                string entries = "";
                // Builds four entries: id 1 with sub ids 1 and 2, holding 3 items each, and id 2
                // with sub ids 1 and 2, holding 1 item each.
                foreach (int id in new[] { 1, 2 })
                {
                    foreach (int subId in new[] { 1, 2 })
                    {
                        entries += "<WebVersionInfo><Id>" + id + "</Id><SubId>" + subId + "</SubId><Version>1</Version><NumOfItems>" +
                                   (id == 1 ? 3 : 1) + "</NumOfItems></WebVersionInfo>";
                    }
                }
                server.Files["/learn/currvers"] = "<?xml version=\"1.0\"?><VersionInfo xmlns=\"http://www.ledger.example\">" +
                    "<ExpiryPeriodType>Always</ExpiryPeriodType><ExpiryPeriod>0</ExpiryPeriod><VersionList>" + entries + "</VersionList></VersionInfo>";
                Environment.SetEnvironmentVariable("LEARN_WEBSERVICE_URL", server.Url + "learn");
                WebVersionsManager.Instance.ReloadVersions();
                // The notice gives 3 and 1 rather than 6 and 2, so only one sub id per content
                // kind is counted. A count of one gives the singular "course". Each line ends with
                // a newline.
                Assert.Equal("3 new tutorials" + Environment.NewLine + "1 new course" + Environment.NewLine,
                    UpdatesModel.Instance.GetUpdatesNotification());

                // A course's page: its link under the learning-centre service's address (no browser
                // opens it here).
                new CoursesModel(new CoursesWebUtils(LanguageType.English)).SelectCourse(new CourseInfo { LId = 31, ScheduleId = 2 });
                // COURSES_URL is a format string with the LId in place 0 and the ScheduleId in
                // place 1. Here 31 and 2 fill the lid and scheduleid query values.
                Assert.Equal("http://webservices.example/SimplyAccounting/SimpleLearningCenter/Learn.asmx/course?lid=31&scheduleid=2",
                    string.Format(SimplyLanguage.Instance.GetString("NET_LearnSystem", "COURSES_URL"), 31, 2));
            }
            finally
            {
                server.Dispose();
                Environment.SetEnvironmentVariable("LEARN_WEBSERVICE_URL", null);
                Array.ForEach(files, File.Delete);
                LocalWebServer.RemoveEmptyFolders(Path.GetDirectoryName(files[0]), WebCacheManager.Instance.CacheFolder);
                // viewedvers.xml is in the user folder, so it is pruned against
                // LocalApplicationData rather than the cache folder.
                LocalWebServer.RemoveEmptyFolders(Path.GetDirectoryName(files[2]), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            }
        }
    }
}

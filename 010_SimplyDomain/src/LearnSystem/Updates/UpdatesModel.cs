/*
 * Reports content updates not yet viewed, taken from WebVersionsManager, both as a count and as
 * localized notification text, through a lazily created single instance. Both public paths reload
 * versions when the manager has not loaded. They then look up three version ids and turn each
 * entry's new-item count into one localized line. An id is reported only when the list holds
 * entries for it under both the English and the French sub-version id, and a count of zero yields
 * an empty line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.WebService.VersionsWebUtils;
using Sage.Simply.WebService;
using Simply.Domain.Utility;

namespace Simply.Domain.LearnSystem.Updates
{
    public class UpdatesModel : Domain.LearnSystem.Common.LearnSystemModel
    {
        #region "constructors and destructor"

        public UpdatesModel()
        {

        }

        #endregion "constructors and destructor"

        #region "static members"

        private static UpdatesModel m_instance;

        public static UpdatesModel Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new UpdatesModel();
                }
                return m_instance;
            }
        }

        #endregion "static members"

        #region "public methods"
        public bool HasUpdatesAvailable()
        {
            return NumberUpdatesAvailable() > 0;
        }

        public int NumberUpdatesAvailable()
        {
            // Versions are reloaded only when the manager reports it has not loaded;
            // GetUpdatesNotification repeats the same check.
            if (!WebVersionsManager.Instance.HasLoaded)
            {
                //If reset happens, reset the versions information
                WebVersionsManager.Instance.ReloadVersions();
            }

            List<WebVersionInfo> updatesList = WebVersionsManager.Instance.NotViewedVersions;

            if (updatesList != null && updatesList.Count > 0)
            {
                // Counts content kinds with something new, not items: with 4 new tutorials, no new
                // courses and 2 new FAQ entries the result is 2, and it can be at most 3.
                int numItems = 0;
                 
                //Tutorial Updates
                numItems += GetTutorialUpdateString(updatesList).Length > 0 ? 1 : 0;

                //Course Updates
                numItems += GetCoursesUpdateString(updatesList).Length > 0 ? 1 : 0;
                
                //FAQ Updates
                numItems += GetFaqUpdateString(updatesList).Length > 0 ? 1 : 0;

                return numItems;
            }
            return 0;
        }

        public string GetUpdatesNotification()
        {
            if (!WebVersionsManager.Instance.HasLoaded)
            {
                //If reset happens, reset the versions information
                WebVersionsManager.Instance.ReloadVersions();
            }

            List<WebVersionInfo> updatesList = WebVersionsManager.Instance.NotViewedVersions;

            if (updatesList != null && updatesList.Count > 0)
            {
                // Each non-empty part already ends with a newline, so the parts are appended
                // without separators and the text holds one line per kind with updates.
                System.Text.StringBuilder updateList = new System.Text.StringBuilder();

                //Tutorial Updates
                updateList.Append(GetTutorialUpdateString(updatesList));

                //Course Updates
                updateList.Append(GetCoursesUpdateString(updatesList));

                //FAQ Updates
                updateList.Append(GetFaqUpdateString(updatesList));

                return updateList.ToString();
            }
            return String.Empty;
        }
        #endregion "public methods"

        #region "private methods"
        private string GetTutorialUpdateString(List<WebVersionInfo> updatesList)
        {
            WebVersionInfo tutorials = GetVersionInfoByIds(updatesList, 1);
            if (tutorials != null)
            {
                return BuildUpdateString(tutorials.NumOfNewItems, "CONTENTNAME_TUTORIAL", "CONTENTNAME_TUTORIALS");
            }
            return String.Empty;
        }

        private string GetCoursesUpdateString(List<WebVersionInfo> updatesList)
        {
            WebVersionInfo courses = GetVersionInfoByIds(updatesList, 2);
            if (courses != null)
            {
                return BuildUpdateString(courses.NumOfNewItems, "CONTENTNAME_COURSE", "CONTENTNAME_COURSES");
            }
            return String.Empty;
        }

        private string GetFaqUpdateString(List<WebVersionInfo> updatesList)
        {
            WebVersionInfo FAQ = GetVersionInfoByIds(updatesList, 5);
            if (FAQ != null)
            {
                // The FAQ line passes the same key twice, so singular and plural read alike.
                return BuildUpdateString(FAQ.NumOfNewItems, "CONTENTNAME_FAQ", "CONTENTNAME_FAQ");
            }
            return String.Empty;
        }

        private WebVersionInfo GetVersionInfoByIds(List<WebVersionInfo> updatesList, int versionId)
        {
            //Use a blank SKU to get the subVersion Values that we need.
            SimplySKUs sku = new SimplySKUs();
            // Both sub-version ids come from the same default SimplySKUs, so only the language
            // differs between them.
            int englishSubVersion = SimplyWebUtils.CreateSubVersionId(Sage.Simply.WebService.LanguageType.English, sku);
            int frenchSubVersion = SimplyWebUtils.CreateSubVersionId(Sage.Simply.WebService.LanguageType.French, sku);
            WebVersionInfo serverInfo = null;
            WebVersionInfo serverInfoFrench = null;

            //Go and Retrieve the Updated Objects
            foreach (WebVersionInfo versionInfo in updatesList)
            {
                // Each entry is tested against both languages; once both are found the loop stops,
                // so a later duplicate of either is not seen.
                if (versionInfo.Id == versionId && versionInfo.SubId == englishSubVersion)
                {
                    serverInfo = versionInfo;
                }

                if (versionInfo.Id == versionId && versionInfo.SubId == frenchSubVersion)
                {
                    serverInfoFrench = versionInfo;
                }

                if (serverInfo != null && serverInfoFrench != null)
                {
                    break;
                }
            }
            // Returns null unless both language entries exist; when they do, the English entry's
            // NumOfNewItems is the one reported.
            if (serverInfo == null || serverInfoFrench == null)
            {
                return null;
            }

            return serverInfo;
        }

        private string BuildUpdateString(int numNewItems, string contentId, string contentsId)
        {
            // Zero yields an empty string, which the callers read as no update for that kind.
            if (numNewItems == 0)
            {
                return String.Empty;
            }
            else
            {
                string contentStr = SimplyLanguage.Instance.GetString("NET_LearnSystem", "CONTENT_UPDATES");
                // The CONTENT_UPDATES format is given the count and then the content name; exactly
                // one item picks the singular key, and any other nonzero count, negative included,
                // picks the plural one. For example, 3 with the course keys formats
                // CONTENTNAME_COURSES.
                if (numNewItems == 1)
                {
                    return String.Format(contentStr, numNewItems, SimplyLanguage.Instance.GetString("NET_LearnSystem", contentId)) + Environment.NewLine;
                }
                else
                {
                    return String.Format(contentStr, numNewItems, SimplyLanguage.Instance.GetString("NET_LearnSystem", contentsId)) + Environment.NewLine;
                }
            }
        }
        #endregion "private methods"
    }
}

/*
 * Tracks content versions per content id and sub-version id. It keeps three lists: what the
 * service currently offers, what this machine has stored, and what the current user has seen. From
 * these it derives the pending updates. The single instance loads all three lists through
 * VersionsWebUtils on first use. LoadVersions compares current against stored to build
 * UpdatedVersions, and NotViewedVersions compares current against viewed on every access. Content
 * readers call ModifyCacheInfoForUpdates before a read, UpdateVersion after a web fetch and
 * ViewedVersion after any read; the last two write their list back through VersionsWebUtils.
 */
using System;
using System.Collections.Generic;

namespace Sage.Simply.WebService.VersionsWebUtils
{
    public class WebVersionsManager
    {
        private static WebVersionsManager m_instance;
      
        private VersionsWebUtils m_webUtil;
        /// <summary>
        /// Versions stored on this machine, saved with SetStoreVersions. The code allows it to be
        /// null until UpdateVersion creates it.
        /// </summary>
        private List<WebVersionInfo> m_cachedVersions;
        /// <summary>
        /// Versions the service reports. Null leaves HasLoaded false and produces no pending
        /// updates.
        /// </summary>
        private List<WebVersionInfo> m_currentVersions;
        /// <summary>
        /// Rebuilt by LoadVersions with one entry per current version that is newer than the stored
        /// one or not stored at all. It is a non-null list after every load.
        /// </summary>
        private List<WebVersionInfo> m_updatedVersions;
        /// <summary>
        /// Per-user list, loaded and saved under UserName.
        /// </summary>
        private List<WebVersionInfo> m_viewedVersions;
        private bool m_hasLoaded = false;

        /// <summary>
        /// Creating the instance loads all version lists at once, so the first access does storage
        /// and service reads.
        /// </summary>
        public static WebVersionsManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WebVersionsManager();
                }

                return m_instance;
            }
        }

        // Private Constructor because this is a Singleton
        private WebVersionsManager()
        {
            m_webUtil = new VersionsWebUtils();
            LoadVersions();
        }
       
        public string UserName
        {
            get
            {
                return Environment.UserName;
            }
        }
        
        public List<WebVersionInfo> CachedVersions
        {
            get
            {
                return m_cachedVersions;
            }
            private set
            {
                m_cachedVersions = value;
            }
        }
        
        public List<WebVersionInfo> CurrentVersions
        {
            get
            {
                return m_currentVersions;
            }
            private set
            {
                m_currentVersions = value;
            }
        }
        
        public List<WebVersionInfo> UpdatedVersions
        {
            get
            {
                return m_updatedVersions;
            }
            private set
            {
                m_updatedVersions = value;
            }
        }
        
        public List<WebVersionInfo> ViewedVersions
        {
            get
            {
                return m_viewedVersions;
            }
            private set
            {
                m_viewedVersions = value;
            }
        }
        
        public List<WebVersionInfo> NotViewedVersions
        {
            get
            {
                return GetNotViewedVersions();
            }
        }

        public bool HasLoaded
        {
            get
            {
                return m_hasLoaded; 
            }
            private set
            {
                m_hasLoaded = value;
            }
        }
       
        private VersionsWebUtils VersionsWebUtil
        {
            get
            {
                return m_webUtil;
            }
        }

        public void ReloadVersions()
        {
            LoadVersions();
        }
        
        /// <summary>
        /// True until UpdateVersion removes the pending entry for the pair.
        /// </summary>
        public bool IsUpdateAvailable(int id, int subId)
        {
            return (GetUpdatedVersionInfo(id, subId) != null);
        }

        /// <summary>
        /// Sets how the next read treats the cache. With no pending update the entry becomes Never,
        /// so an existing file is used as it is. With a pending update it becomes Always, which
        /// forces a web fetch, using the update's own Url when that is not empty. Returns whether
        /// an update is pending.
        /// </summary>
        public bool ModifyCacheInfoForUpdates(int id, int subId, WebCacheInfo cacheInfo)
        {
            WebVersionInfo version = GetUpdatedVersionInfo(id, subId);
            
            if (version == null) // Not found, no update available
            {
                cacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;
                return false;
            }

            if (version.Url != string.Empty)
            {
                cacheInfo.Url = version.Url;
            }

            cacheInfo.ExpiryPeriodType = ExpiryPeriodType.Always;
            return true;
        }

        /// <summary>
        /// Called after content came from the web. Copies the pending entry's version, item count
        /// and URL onto the stored entry, or adds the pending entry itself when none is stored.
        /// Then it saves the stored list and drops the entry from UpdatedVersions, so later reads
        /// stop refreshing. With no pending entry nothing is saved.
        /// </summary>
        public void UpdateVersion(int id, int subId)
        {
            WebVersionInfo updatedVersionInfo = GetUpdatedVersionInfo(id, subId);

            if (updatedVersionInfo != null)
            {
                if (CachedVersions == null)
                {
                    CachedVersions = new List<WebVersionInfo>();
                }

                WebVersionInfo cachedVersionInfo = GetCachedVersionInfo(id, subId);

                if (cachedVersionInfo == null)
                {
                    CachedVersions.Add(updatedVersionInfo);
                }
                else
                {
                    cachedVersionInfo.NumOfItems = updatedVersionInfo.NumOfItems;
                    cachedVersionInfo.Url = updatedVersionInfo.Url;
                    cachedVersionInfo.Version = updatedVersionInfo.Version;
                }

                VersionsWebUtil.SetStoreVersions(CachedVersions);
                // Removal is by reference, and the entry was found in this same list, so it is
                // removed.
                UpdatedVersions.Remove(updatedVersionInfo);
            }
        }

        /// <summary>
        /// Records that the user has seen the version the service now reports. When the user has no
        /// record, the current entry object itself is added, so the viewed and current lists then
        /// share it. Nothing happens if the service did not report the pair.
        /// </summary>
        public void ViewedVersion(int id, int subId)
        {
            WebVersionInfo versionInfo = GetCurrentVersionInfo(id, subId);
            
            if (versionInfo != null)
            {
                if (ViewedVersions == null)
                {
                    ViewedVersions = new List<WebVersionInfo>();
                }

                WebVersionInfo viewedVersionInfo = GetViewedVersionInfo(id, subId);

                if (viewedVersionInfo == null)
                {
                    ViewedVersions.Add(versionInfo);
                }
                else
                {
                    viewedVersionInfo.NumOfItems = versionInfo.NumOfItems;
                    viewedVersionInfo.Url = versionInfo.Url;
                    viewedVersionInfo.Version = versionInfo.Version;
                }

                VersionsWebUtil.SetViewedVersions(ViewedVersions, UserName);
            }
        }       

        /// <summary>
        /// Rebuilds every list from storage and the service. Example: current version 5 with 12
        /// items against stored version 4 with 9 items gives a pending entry with NumOfNewItems 3.
        /// With no stored entry, NumOfNewItems is 12. A stored version equal to or newer than the
        /// current one gives no entry.
        /// </summary>
        private void LoadVersions()
        {
            CachedVersions = VersionsWebUtil.GetStoredVersions();
            CurrentVersions = VersionsWebUtil.GetCurrentVersions();
            ViewedVersions = VersionsWebUtil.GetViewedVersions(UserName);
            HasLoaded = (CurrentVersions != null);
            
            UpdatedVersions = new List<WebVersionInfo>();

            if (CurrentVersions != null)
            {
                foreach (WebVersionInfo currentInfo in CurrentVersions)
                {
                    bool needsUpdating = true;
                    int newItems = currentInfo.NumOfItems;
                    WebVersionInfo cachedInfo = GetCachedVersionInfo(currentInfo.Id, currentInfo.SubId);
                    
                    if (cachedInfo != null)
                    {
                        if (cachedInfo.Version < currentInfo.Version)
                        {
                            newItems = currentInfo.NumOfItems - cachedInfo.NumOfItems;
                        }
                        else
                        {
                            needsUpdating = false;
                        }
                    }

                    if (needsUpdating)
                    {
                        WebVersionInfo updatedInfo = new WebVersionInfo(currentInfo);
                        updatedInfo.NumOfNewItems = newItems;

                        UpdatedVersions.Add(updatedInfo);
                    }
                }
            }
        }
       
        private WebVersionInfo GetCurrentVersionInfo(int id, int subId)
        {
            if (CurrentVersions == null)
            {
                return null;
            }

            foreach (WebVersionInfo versionInfo in CurrentVersions)
            {
                if (versionInfo.Id == id && versionInfo.SubId == subId)
                {
                    return versionInfo;
                }
            }

            return null;
        }
 
        private WebVersionInfo GetCachedVersionInfo(int id, int subId)
        {
            if (CachedVersions == null)
            {
                return null;
            }

            foreach (WebVersionInfo versionInfo in CachedVersions)
            {
                if (versionInfo.Id == id && versionInfo.SubId == subId)
                {
                    return versionInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Iterates UpdatedVersions without a null check and relies on LoadVersions having run,
        /// which the constructor ensures.
        /// </summary>
        private WebVersionInfo GetUpdatedVersionInfo(int id, int subId)
        {
            foreach (WebVersionInfo versionInfo in UpdatedVersions)
            {
                if (versionInfo.Id == id && versionInfo.SubId == subId)
                {
                    return versionInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Callers must make sure ViewedVersions is non-null: ViewedVersion creates it first, and
        /// GetNotViewedVersions checks it.
        /// </summary>
        private WebVersionInfo GetViewedVersionInfo(int id, int subId)
        {
            foreach (WebVersionInfo versionInfo in ViewedVersions)
            {
                if (versionInfo.Id == id && versionInfo.SubId == subId)
                {
                    return versionInfo;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Built fresh on every NotViewedVersions read, using the same rule as LoadVersions but
        /// against the user's viewed list. A version is listed when the user has no record of it or
        /// saw an older one, and NumOfNewItems is the difference in item counts.
        /// </summary>
        private List<WebVersionInfo> GetNotViewedVersions()
        {
            List<WebVersionInfo> notViewed = new List<WebVersionInfo>();

            if (CurrentVersions != null)
            {
                foreach (WebVersionInfo currentInfo in CurrentVersions)
                {
                    bool doAdd = true;
                    int newItems = currentInfo.NumOfItems;
                    WebVersionInfo viewedInfo = (ViewedVersions != null) ? GetViewedVersionInfo(currentInfo.Id, currentInfo.SubId) : null;

                    if (viewedInfo != null)
                    {
                        if (viewedInfo.Version < currentInfo.Version)
                        {
                            newItems = currentInfo.NumOfItems - viewedInfo.NumOfItems;
                        }
                        else
                        {
                            doAdd = false;
                        }
                    }

                    if (doAdd)
                    {
                        WebVersionInfo notViewedInfo = new WebVersionInfo(currentInfo);
                        notViewedInfo.NumOfNewItems = newItems;

                        notViewed.Add(notViewedInfo);
                    }
                }
            }

            return notViewed;
        }
    }
}

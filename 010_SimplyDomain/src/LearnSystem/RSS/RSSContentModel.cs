/*
 * RSSModelBase gives learn-system models a shared RSSWebUtils. RSSContentModel loads the items of
 * one feed, keeps a capped and optionally sorted display copy, and tracks the selected item.
 * LoadContentList fetches items for UserName, builds DisplayContentList (raising
 * RSSContentsLoaded), then selects the first displayed item or null, which raises
 * RSSContentSelected when the selection changes. DisplayFeedSite and DisplayContentSite open the
 * feed's site or the selected item's link through FileManager.
 */
using System; using System.Collections.Generic;
using Sage.Simply.WebService.RSSWebUtils;
using Sage.Simply.Common;
using Sage.Simply.WebService;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;
using Simply.Domain.LearnSystem.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.LearnSystem.RSS
{
    public abstract class RSSModelBase : LearnSystemModel
    {
        private RSSWebUtils m_rssWebMethod;

        public RSSModelBase(RSSWebUtils rssWebMethods)
        {
            m_rssWebMethod = rssWebMethods;
        }

        protected RSSWebUtils RSSWebMethods
        {
            get { return m_rssWebMethod; }
        }
    }

    public class RSSContentModel : RSSModelBase, IRSSContentModel
    {
        /// <summary>
        /// Default applies no sort and keeps the order the service returned. SortField returns
        /// Default, so the display list keeps that order.
        /// </summary>
        public enum ContentSortField
        {
            Default = 0,
            Title = 1,
            Date = 2
        }

        public event EventHandler RSSContentsLoaded;
        public event EventHandler RSSContentSelected;

        private RSSFeed m_rssFeed;
        private List<RSSContent> m_contentList;
        private List<RSSContent> m_displayContentList;
        private RSSContent m_selectedContent;

        public RSSContentModel(RSSWebUtils rssWebMethods)
            : base(rssWebMethods)
        {
            m_rssFeed = null;
            m_contentList = null;
            m_displayContentList = null;
            m_selectedContent = null;
        }

        public RSSFeed RSSFeed
        {
            get { return m_rssFeed; }
            private set { m_rssFeed = value; }
        }
        public List<RSSContent> DisplayContentList
        {
            get { return m_displayContentList; }
            private set { m_displayContentList = value; }
        }
        public RSSContent SelectedContent
        {
            get { return m_selectedContent; }
            set
            {
                // Only a different item is stored. RSSContentSelected is raised after
                // PostPropertySet and outside the try, so it is skipped if the property
                // notification throws.
                if (m_selectedContent != value)
                {
                    PrePropertySet("SelectedContent", m_selectedContent, value);
                    try
                    {
                        m_selectedContent = value;
                    }
                    finally
                    {
                        PostPropertySet("SelectedContent", m_selectedContent);
                    }

                    if (RSSContentSelected != null)
                    {
                        RSSContentSelected(this, new EventArgs());
                    }
                }
            }
        }
        
        public ContentSortField SortField
        {
            get { return ContentSortField.Default; }
        }
        /// <summary>
        /// Cap on the display list; LimitDisplayContent treats 0 as no cap.
        /// </summary>
        public int MaxContents
        {
            get { return 15; }
        }

        public int MaxContentLength
        {
            get { return 500; }
        }
 
        /// <summary>
        /// Recomputed when SelectedContent changes. It is false with no selection or with a Link
        /// equal to String.Empty.
        /// </summary>
        [DependsOn("SelectedContent")]
        public bool HasContentSiteLink
        {
            get { return SelectedContent != null && SelectedContent.Link != String.Empty; }
        }

        public string ContentSiteLinkName
        {
            get { return SimplyLanguage.Instance.GetString("NET_LearnSystem", "RSS_CONTENTLINKNAME"); }
        }

        private List<RSSContent> ContentList
        {
            get { return m_contentList; }
            set { m_contentList = value; }
        }
        
        /// <summary>
        /// RSSFeed is set before fetching so DisplayFeedSite follows the newly loaded feed. The
        /// display list is built before selecting, so the pick comes from the capped list, e.g. 20
        /// fetched items leave 15 displayed and item 0 selected.
        /// </summary>
        public void LoadContentList(RSSFeed rssFeed)
        {
            RSSFeed = rssFeed;
            ContentList = RSSWebMethods.GetRSSContent(UserName, rssFeed);
            CreateDisplayContentList();

            if (DisplayContentList != null && DisplayContentList.Count > 0)
            {
                SelectedContent = DisplayContentList[0];
            }
            else
            {
                SelectedContent = null;
            }           
        }

        public void DisplayFeedSite()
        {
            if (RSSFeed != null)
            {
               FileManager.OpenFile(RSSFeed.SiteLink, false);
            }
        }

        public void DisplayContentSite()
        {
            if (SelectedContent != null)
            {
                FileManager.OpenFile(SelectedContent.Link, false);
            }
        }

        /// <summary>
        /// Culture-sensitive title comparison, as string.Compare does by default; a null title
        /// sorts before any other.
        /// </summary>
        private int CompareByTitle(RSSContent a, RSSContent b)
        {
            return string.Compare(a.Title, b.Title);
        }

        /// <summary>
        /// Orders by the items' Date values, earliest first.
        /// </summary>
        private int CompareByDate(RSSContent a, RSSContent b)
        {
            return DateTime.Compare(a.Date.Value, b.Date.Value);
        }

        private void CreateDisplayContentList()
        {
            // The copy keeps capping and sorting from altering ContentList. The cap runs before
            // the sort, so a sort would order the first 15 fetched items rather than pick the 15
            // earliest.
            if (ContentList != null)
            {
                DisplayContentList = new List<RSSContent>(ContentList);
                LimitDisplayContent(MaxContents);
                SortDisplayContent(SortField);
            }
            else
            {
                // A null fetch yields an empty list, and RSSContentsLoaded fires in both branches.
                DisplayContentList = new List<RSSContent>();
            }

            if (RSSContentsLoaded != null)
            {
                RSSContentsLoaded(this, new EventArgs());
            }
        }

        private void SortDisplayContent(ContentSortField sortField)
        {
            if (DisplayContentList != null)
            {
                Comparison<RSSContent> comparisonMethod = null;
                // Default, or any value without a case, leaves comparisonMethod null and skips the
                // sort.
                switch (sortField)
                {
                    case ContentSortField.Title: comparisonMethod = CompareByTitle; break;
                    case ContentSortField.Date: comparisonMethod = CompareByDate; break;
                }

                if (comparisonMethod != null)
                {
                    DisplayContentList.Sort(comparisonMethod);
                }
            }
        }

        private void LimitDisplayContent(int maxContents)
        {
            // Trims from index maxContents to the end, e.g. 20 items with a cap of 15 removes the
            // 5 at indexes 15 to 19. A list at or under the cap, or a cap of 0, is left whole.
            if (DisplayContentList != null && DisplayContentList.Count > maxContents && maxContents != 0)
            {
                DisplayContentList.RemoveRange(maxContents, DisplayContentList.Count - maxContents);
            }
        }
    }
}

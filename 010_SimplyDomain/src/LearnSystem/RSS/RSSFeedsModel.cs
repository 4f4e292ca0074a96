using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.WebService.RSSWebUtils;

namespace Simply.Domain.LearnSystem.RSS
{
    /// <summary>
    /// The feeds of the RSS panel: the shared feeds and the ones this user added, shown in the
    /// order of the user's feed preferences, and the feed whose items are shown.
    /// </summary>
    public class RSSFeedsModel : RSSModelBase
    {
        public event EventHandler RSSFeedsLoaded;
        public event EventHandler RSSFeedSelected;

        private RSSContentModel m_contentModel;
        private List<RSSFeed> m_feeds = new List<RSSFeed>();
        private List<RSSFeed> m_displayRSSFeeds = new List<RSSFeed>();
        private List<RSSFeedPreference> m_preferences = new List<RSSFeedPreference>();
        private RSSFeed m_selectedRSSFeed;

        public RSSFeedsModel(RSSWebUtils rssWebMethods)
            : base(rssWebMethods)
        {
            m_contentModel = new RSSContentModel(rssWebMethods);
        }

        public RSSContentModel ContentModel
        {
            get { return m_contentModel; }
        }

        public List<RSSFeed> DisplayRSSFeeds
        {
            get { return m_displayRSSFeeds; }
        }

        public List<RSSFeedPreference> RSSFeedPreferences
        {
            get { return m_preferences; }
        }

        /// <summary>
        /// Selecting a feed loads its items into ContentModel.
        /// </summary>
        public RSSFeed SelectedRSSFeed
        {
            get { return m_selectedRSSFeed; }
            set
            {
                if (m_selectedRSSFeed != value)
                {
                    PrePropertySet("SelectedRSSFeed", m_selectedRSSFeed, value);
                    try
                    {
                        m_selectedRSSFeed = value;

                        if (value != null)
                        {
                            ContentModel.LoadContentList(value);
                        }
                    }
                    finally
                    {
                        PostPropertySet("SelectedRSSFeed", m_selectedRSSFeed);
                    }

                    if (RSSFeedSelected != null)
                    {
                        RSSFeedSelected(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Reads the feed lists and the user's preferences; a feed without a preference goes to
        /// the end. The selected feed stays selected while it is still listed.
        /// </summary>
        public void LoadRSSFeeds(bool showAllLanguages)
        {
            ShowAllLanguages = showAllLanguages;

            m_feeds = RSSWebMethods.GetSimplyRSSFeeds();
            m_feeds.AddRange(RSSWebMethods.GetUserAddedRSSFeeds(UserName));
            m_preferences = RSSWebMethods.GetRSSFeedPreferences(UserName);

            foreach (RSSFeed feed in m_feeds)
            {
                if (GetFeedPreference(feed.Id) == null)
                {
                    RSSFeedPreference preference = new RSSFeedPreference();
                    preference.Id = feed.Id;
                    preference.Order = NextOrder();
                    m_preferences.Add(preference);
                }
            }

            CreateDisplayRSSFeeds();

            SelectedRSSFeed = (SelectedRSSFeed == null) ? null : FindFeed(SelectedRSSFeed.Id);

            if (RSSFeedsLoaded != null)
            {
                RSSFeedsLoaded(this, new EventArgs());
            }
        }

        public RSSFeedPreference GetFeedPreference(RSSFeedId id)
        {
            return m_preferences.Find(delegate(RSSFeedPreference p) { return SameId(p.Id, id); });
        }

        /// <summary>
        /// Saves the preferences and puts the feeds in their new order.
        /// </summary>
        public void UpdateRSSFeedPreferences()
        {
            RSSWebMethods.SaveRSSFeedPreferences(UserName, m_preferences);
            CreateDisplayRSSFeeds();

            if (RSSFeedsLoaded != null)
            {
                RSSFeedsLoaded(this, new EventArgs());
            }
        }

        /// <summary>
        /// Adds the feed at url to this user's feeds, last in order, and selects it. False when
        /// url gives no feed.
        /// </summary>
        public bool AddRSSFeed(string url)
        {
            RSSFeed feed = RSSWebMethods.CreateRSSFeedFromURL(url);

            if (feed == null)
            {
                return false;
            }

            List<RSSFeed> userFeeds = RSSWebMethods.GetUserAddedRSSFeeds(UserName);
            feed.Id.IsSimplyFeed = false;
            feed.Id.Id = userFeeds.Count == 0 ? 1 : userFeeds.Max(f => f.Id.Id) + 1;
            userFeeds.Add(feed);
            RSSWebMethods.SaveUserAddedRSSFeeds(UserName, userFeeds);

            RSSFeedPreference preference = new RSSFeedPreference();
            preference.Id = feed.Id;
            preference.Order = NextOrder();
            m_preferences.Add(preference);
            RSSWebMethods.SaveRSSFeedPreferences(UserName, m_preferences);

            LoadRSSFeeds(ShowAllLanguages);
            SelectedRSSFeed = FindFeed(feed.Id);

            return true;
        }

        /// <summary>
        /// Removes a feed this user added; the shared feeds cannot be removed.
        /// </summary>
        public bool RemoveRSSFeed(RSSFeed feed)
        {
            if (feed == null || feed.Id.IsSimplyFeed)
            {
                return false;
            }

            List<RSSFeed> userFeeds = RSSWebMethods.GetUserAddedRSSFeeds(UserName);
            userFeeds.RemoveAll(delegate(RSSFeed f) { return SameId(f.Id, feed.Id); });
            RSSWebMethods.SaveUserAddedRSSFeeds(UserName, userFeeds);

            m_preferences.RemoveAll(delegate(RSSFeedPreference p) { return SameId(p.Id, feed.Id); });
            RSSWebMethods.SaveRSSFeedPreferences(UserName, m_preferences);

            LoadRSSFeeds(ShowAllLanguages);

            return true;
        }

        private void CreateDisplayRSSFeeds()
        {
            m_displayRSSFeeds = m_feeds.OrderBy(f => GetFeedPreference(f.Id).Order).ToList();
        }

        private RSSFeed FindFeed(RSSFeedId id)
        {
            return m_feeds.Find(delegate(RSSFeed f) { return SameId(f.Id, id); });
        }

        private int NextOrder()
        {
            return m_preferences.Count == 0 ? 1 : m_preferences.Max(p => p.Order) + 1;
        }

        private static bool SameId(RSSFeedId a, RSSFeedId b)
        {
            return a.Id == b.Id && a.IsSimplyFeed == b.IsSimplyFeed;
        }
    }
}

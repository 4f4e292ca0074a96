using System;

namespace Simply.Domain.LearnSystem.RSS
{
    /// <summary>
    /// The feeds panel's normal mode: the feed list and the selected feed's items.
    /// </summary>
    public class RSSFeedsNormalModel : RSSViewModelBase
    {
        public RSSFeedsNormalModel(RSSWidgetModel widgetModel) : base(widgetModel) { }

        public override RSSWidgetModel.ViewModeEnum ViewMode
        {
            get { return RSSWidgetModel.ViewModeEnum.Normal; }
        }
    }

    /// <summary>
    /// The feeds panel's add mode: the user enters a feed address and adds it.
    /// </summary>
    public class RSSFeedsAddModel : RSSViewModelBase
    {
        private string m_feedUrl = string.Empty;

        public event EventHandler RSSFeedSelected;

        public RSSFeedsAddModel(RSSWidgetModel widgetModel) : base(widgetModel) { }

        public override RSSWidgetModel.ViewModeEnum ViewMode
        {
            get { return RSSWidgetModel.ViewModeEnum.Add; }
        }

        public string FeedUrl
        {
            get { return m_feedUrl; }
            set
            {
                if (m_feedUrl != value)
                {
                    PrePropertySet("FeedUrl", m_feedUrl, value);
                    try
                    {
                        m_feedUrl = value;
                    }
                    finally
                    {
                        PostPropertySet("FeedUrl", m_feedUrl);
                    }
                }
            }
        }

        public override void BeginView()
        {
            FeedUrl = string.Empty;
        }

        /// <summary>
        /// Adds and selects the feed at FeedUrl, then returns to the normal mode; false, staying
        /// in this mode, when the address gives no feed.
        /// </summary>
        public bool AddFeed()
        {
            if (!RSSFeedsModel.AddRSSFeed(FeedUrl.Trim()))
            {
                return false;
            }

            if (RSSFeedSelected != null)
            {
                RSSFeedSelected(this, new EventArgs());
            }

            SwitchToNormalView();

            return true;
        }
    }

    /// <summary>
    /// The feeds panel's remove mode: the selected feed, if the user added it, can be removed.
    /// </summary>
    public class RSSFeedsRemoveModel : RSSViewModelBase
    {
        public RSSFeedsRemoveModel(RSSWidgetModel widgetModel) : base(widgetModel) { }

        public override RSSWidgetModel.ViewModeEnum ViewMode
        {
            get { return RSSWidgetModel.ViewModeEnum.Remove; }
        }

        public bool CanRemove
        {
            get { return RSSFeedsModel.SelectedRSSFeed != null && !RSSFeedsModel.SelectedRSSFeed.Id.IsSimplyFeed; }
        }

        public bool RemoveSelectedFeed()
        {
            return CanRemove && RSSFeedsModel.RemoveRSSFeed(RSSFeedsModel.SelectedRSSFeed);
        }
    }
}

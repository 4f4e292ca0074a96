/*
 * Coordinates the RSS widget. It owns the feeds model and one view model for each of the normal,
 * add, remove and sort modes, and tracks which mode is active. Setting ViewMode ends the outgoing
 * view model and begins the incoming one. The Is and Can properties derive what may be shown or
 * done from the mode and the displayed feeds. Feed selection and load events from the feeds and
 * add models are passed on as a PostPropertySet call with an empty name.
 */
using System;
using Sage.Simply.WebService.RSSWebUtils;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
namespace Simply.Domain.LearnSystem.RSS
{
    public class RSSWidgetModel : RSSModelBase
    {
        /// <summary>
        /// Normal is 0, so a new instance's m_viewMode already equals Normal before the constructor
        /// assigns it.
        /// </summary>
        public enum ViewModeEnum { Normal = 0, Add, Remove, Sort};
        
        private ViewModeEnum m_viewMode;
        private RSSFeedsModel m_feedsModel;
        private RSSFeedsNormalModel m_normalModel;
        private RSSFeedsAddModel m_addModel;
        private RSSFeedsRemoveModel m_removeModel;
        private RSSFeedsSortModel m_sortModel;

        public RSSWidgetModel(RSSWebUtils rssWebMethods)
            : base(rssWebMethods)
        {
            m_feedsModel = new RSSFeedsModel(rssWebMethods);

            m_normalModel = new RSSFeedsNormalModel(this);
            m_addModel = new RSSFeedsAddModel(this);
            m_removeModel = new RSSFeedsRemoveModel(this);
            m_sortModel = new RSSFeedsSortModel(this);

            // m_viewMode already holds Normal, so this assignment matches the current value and
            // the setter does nothing; no BeginView runs during construction.
            ViewMode = ViewModeEnum.Normal;

            // Selection and load events from the feeds model, and selection from the add model,
            // all go to one handler, so each triggers the same notification.
            m_feedsModel.RSSFeedSelected +=new EventHandler(OnRSSFeedSelected);
            m_feedsModel.RSSFeedsLoaded += new EventHandler(OnRSSFeedSelected);
            m_addModel.RSSFeedSelected += new EventHandler(OnRSSFeedSelected);
        }

        public RSSFeedsModel RSSFeedsModel
        {
            get { return m_feedsModel; }
        }

        public RSSContentModel RSSContentModel
        {
            get { return m_feedsModel.ContentModel; } 
        }

        public RSSFeedsNormalModel RSSFeedsNormalModel
        {
            get { return m_normalModel; }
        }

        public RSSFeedsAddModel RSSFeedsAddModel
        {
            get { return m_addModel; }
        }

        public RSSFeedsRemoveModel RSSFeedsRemoveModel
        {
            get { return m_removeModel; }
        }

        public RSSFeedsSortModel RSSFeedsSortModel
        {
            get { return m_sortModel; }
        }

        public ViewModeEnum ViewMode
        {
            get { return m_viewMode; }
            set
            {
                // EndView runs while m_viewMode still holds the old mode, then BeginView runs for
                // the new one. If EndView throws, the mode stays unchanged but PostPropertySet
                // still runs.
                if (m_viewMode != value)
                {
                    PrePropertySet("ViewMode", m_viewMode, value);
                    try
                    {
                        GetViewModel(m_viewMode).EndView(); 
                        m_viewMode = value;
                        GetViewModel(m_viewMode).BeginView(); 
                    }
                    finally
                    {
                        PostPropertySet("ViewMode", m_viewMode);
                    }
                }
            }
        }

        [DependsOn("ViewMode")]
        public bool IsNormalView
        {
            get { return ViewMode == ViewModeEnum.Normal; }
        }

        [DependsOn("ViewMode")]
        public bool IsNormalIntroView
        {
            // In normal mode, whether a feed is selected decides between intro and select, so the
            // two are never both true. DependsOn names only ViewMode; selection changes reach
            // these through OnRSSFeedSelected.
            get { return IsNormalView && RSSFeedsModel.SelectedRSSFeed == null; }
        }

        [DependsOn("ViewMode")]
        public bool IsNormalSelectView
        {
            get { return IsNormalView && RSSFeedsModel.SelectedRSSFeed != null; }
        }

        [DependsOn("ViewMode")]
        public bool IsAddView
        {
            get { return ViewMode == ViewModeEnum.Add; }
        }

        [DependsOn("ViewMode")]
        public bool IsNormalOrAddView
        {
            get { return IsNormalView || IsAddView; }
        }

        [DependsOn("ViewMode")]
        public bool IsRemoveView
        {
            get { return ViewMode == ViewModeEnum.Remove; }
        }

        [DependsOn("ViewMode")]
        public bool IsSortView
        {
            get { return ViewMode == ViewModeEnum.Sort; }
        }

        [DependsOn("ViewMode")]
        public bool IsNormalOrSortView
        {
            get { return IsNormalView || IsSortView; }
        }

        [DependsOn("ViewMode")]
        public bool CanAddLinks
        {
            get { return IsNormalView; }
        }

        /// <summary>
        /// Removing needs at least one displayed feed and sorting needs at least two. For example,
        /// with one feed, remove is allowed but sort is not.
        /// </summary>
        [DependsOn("ViewMode")]
        public bool CanRemoveLinks
        {
            get { return IsNormalView == true &&                       
                       RSSFeedsModel.DisplayRSSFeeds != null &&
                       RSSFeedsModel.DisplayRSSFeeds.Count > 0; }
        }

        [DependsOn("ViewMode")]
        public bool CanSortLinks
        {
            get { return IsNormalView == true &&
                       RSSFeedsModel.DisplayRSSFeeds != null &&
                       RSSFeedsModel.DisplayRSSFeeds.Count > 1; }
        }
 
        public void LoadRSSFeeds(bool showAllLanguages)
        {
            RSSFeedsModel.LoadRSSFeeds(showAllLanguages);
        }

        /// <summary>
        /// Posts a change with an empty property name and a null value; no state changes here.
        /// </summary>
        private void OnRSSFeedSelected(object sender, EventArgs e)
        {
            PostPropertySet("", null);
        }
 
        /// <summary>
        /// Any value outside the four named modes falls to the default label and returns the normal
        /// view model.
        /// </summary>
        private RSSViewModelBase GetViewModel(ViewModeEnum viewMode)
        {
            switch(viewMode)
            {
                default:
                case ViewModeEnum.Normal: return RSSFeedsNormalModel;
                case ViewModeEnum.Add: return RSSFeedsAddModel;
                case ViewModeEnum.Remove: return RSSFeedsRemoveModel;
                case ViewModeEnum.Sort: return RSSFeedsSortModel;
            }
        }
    }
}

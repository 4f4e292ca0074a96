/*
 * Lets the user reorder the displayed RSS feeds by moving the selected feed up, down, to the top
 * or to the bottom. Feeds, selection and preferences all come from the inherited RSSFeedsModel.
 * Each move rewrites Order values on RSSFeedPreference objects from that model, calls
 * UpdateRSSFeedPreferences, then re-selects the moved feed. The CanMove properties gate each move
 * so list indexing stays in range. The constructor subscribes to the model's loaded and selected
 * events, and Dispose unsubscribes them.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.WebService.RSSWebUtils;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.LearnSystem.RSS
{
    public class RSSFeedsSortModel : RSSViewModelBase
    {
        public RSSFeedsSortModel(RSSWidgetModel widgetModel)
            :
                base(widgetModel)
        {
            // These subscriptions must be removed in Dispose, or the shared model keeps this
            // instance reachable through its handlers.
            this.RSSFeedsModel.RSSFeedSelected += new EventHandler(ParentModel_RSSFeedSelected);
            this.RSSFeedsModel.RSSFeedsLoaded += new EventHandler(ParentModel_RSSFeedsLoaded);
        }

        public enum MoveDirection
        {
            MoveUp,
            MoveDown,
            MoveTop,
            MoveBottom
        }

        public override RSSWidgetModel.ViewModeEnum ViewMode
        {
            get
            {
                return RSSWidgetModel.ViewModeEnum.Sort;
            }
        }

        /// <summary>
        /// The available RSS feeds to display
        /// </summary>
        public List<RSSFeed> AvailableFeeds
        {
            get
            {
                return RSSFeedsModel.DisplayRSSFeeds;
            }
        }

        /// <summary>
        /// The selected RSS feed
        /// </summary>
        public RSSFeed SelectedFeed
        {
            get
            {
                return RSSFeedsModel.SelectedRSSFeed;
            }
        }

        /// <summary>
        /// Can selected feed be moved up in the order.
        /// </summary>
        public bool CanMoveUp
        {
            get
            {
                // Contains runs before indexing, so element 0 is only read from a non-empty list;
                // a selection missing from the list gives false.
                return
                    SelectedFeed != null &&                     // selected is not null
                    AvailableFeeds.Contains(SelectedFeed) &&    // and exists in list
                    AvailableFeeds[0] != SelectedFeed;          // and not the first one
            }
        }

        /// <summary>
        /// Can selected feed be moved down in the order.
        /// </summary>
        public bool CanMoveDown
        {
            get
            {
                // Same guard for the last element; with a single feed both CanMoveUp and
                // CanMoveDown are false.
                return
                    SelectedFeed != null &&                                         // selected is not null
                    AvailableFeeds.Contains(SelectedFeed) &&                        // and exists in list
                    AvailableFeeds[AvailableFeeds.Count-1] != SelectedFeed;         // and not the last one
            }
        }

        /// <summary>
        /// Can the selected feed be moved to the top of the order.
        /// </summary>
        [DependsOnAttribute("CanMoveUp")]
        public bool CanMoveTop
        {
            get
            {
                // Top and bottom moves are allowed exactly when one step in that direction is.
                return CanMoveUp;
            }
        }

        /// <summary>
        /// Can the selected feed be moved to the bottom of the order.
        /// </summary>
        [DependsOnAttribute("CanMoveDown")]
        public bool CanMoveBottom
        {
            get
            {
                return CanMoveDown;
            }
        }

        public override void BeginView()
        {
            base.BeginView();
        }

        public override void EndView()
        {
            base.EndView();
        }

        /// <summary>
        /// Moves the selected RSS feed in the specified direction
        /// </summary>
        /// <param name="direction">The direction to move the selected feed</param>
        public bool MoveSelectedFeed(MoveDirection direction)
        {
            // SelectedFeed must be non-null here, because selFeed.Id is read below before any
            // CanMove check.
            RSSFeed selFeed = SelectedFeed;
            
            int selIndex = AvailableFeeds.IndexOf(selFeed);

            RSSFeedPreference selFeedPref = RSSFeedsModel.GetFeedPreference(selFeed.Id);


            switch (direction)
            {
                case MoveDirection.MoveUp:
                    if (CanMoveUp)
                    {
                        RSSFeed otherFeed = AvailableFeeds[selIndex - 1];
                        RSSFeedPreference otherFeedPref = RSSFeedsModel.GetFeedPreference(otherFeed.Id);

                        // The selected feed takes the neighbour's Order and the neighbour moves
                        // one after it; with consecutive orders this swaps them, e.g. selected 5
                        // and neighbour 4 become 4 and 5.
                        selFeedPref.Order = otherFeedPref.Order;
                        otherFeedPref.Order = otherFeedPref.Order + 1;

                        // Runs only after both orders are written; selFeed, captured before the
                        // update, is then selected again.
                        RSSFeedsModel.UpdateRSSFeedPreferences();

                        RSSFeedsModel.SelectedRSSFeed = selFeed;

                        return true;
                    }
                    break;

                case MoveDirection.MoveDown:
                    if (CanMoveDown)
                    {
                        RSSFeed otherFeed = AvailableFeeds[selIndex + 1];
                        RSSFeedPreference otherFeedPref = RSSFeedsModel.GetFeedPreference(otherFeed.Id);

                        // Mirror of the up case: selected 4 and neighbour 5 become 5 and 4 when
                        // the orders are consecutive.
                        selFeedPref.Order = otherFeedPref.Order;
                        otherFeedPref.Order = otherFeedPref.Order - 1;

                        RSSFeedsModel.UpdateRSSFeedPreferences();

                        RSSFeedsModel.SelectedRSSFeed = selFeed;

                        return true;
                    }
                    break;

                case MoveDirection.MoveTop:
                    if (CanMoveTop)
                    {
                        RSSFeed topFeed = AvailableFeeds[0];
                        RSSFeedPreference topFeedPref = RSSFeedsModel.GetFeedPreference(topFeed.Id);

                        // With orders 1,2,3 and selected 4: selected becomes 1, every other order
                        // above 1 shifts up (2,3,5 become 3,4,6), and the old top becomes 2.
                        selFeedPref.Order = topFeedPref.Order;

                        // Covers every preference in the model, not just the displayed feeds; the
                        // selected one already holds the top order here, so the greater-than test
                        // skips it.
                        foreach (RSSFeedPreference fp in RSSFeedsModel.RSSFeedPreferences)
                        {
                            if (fp.Order > selFeedPref.Order)
                                fp.Order = fp.Order + 1;
                        }

                        topFeedPref.Order = topFeedPref.Order + 1;

                        RSSFeedsModel.UpdateRSSFeedPreferences();

                        RSSFeedsModel.SelectedRSSFeed = selFeed;

                        return true;
                    }
                    break;

                case MoveDirection.MoveBottom:
                    if (CanMoveBottom)
                    {
                        RSSFeed bottomFeed = AvailableFeeds[AvailableFeeds.Count-1];
                        RSSFeedPreference bottomFeedPref = RSSFeedsModel.GetFeedPreference(bottomFeed.Id);

                        // With bottom 6 and selected 3: selected becomes 6, every other order
                        // below 6 drops by one (1,2,4,5 become 0,1,3,4), and the old bottom
                        // becomes 5.
                        selFeedPref.Order = bottomFeedPref.Order;

                        foreach (RSSFeedPreference fp in RSSFeedsModel.RSSFeedPreferences)
                        {
                            if (fp.Order < selFeedPref.Order)
                                fp.Order = fp.Order - 1;
                        }

                        bottomFeedPref.Order = bottomFeedPref.Order - 1;

                        RSSFeedsModel.UpdateRSSFeedPreferences();

                        RSSFeedsModel.SelectedRSSFeed = selFeed;

                        return true;
                    }
                    break;
            }

            // Reached when the requested move is not allowed; no Order value or selection is
            // changed then.
            return false;
        }

        public override void Dispose()
        {
            this.RSSFeedsModel.RSSFeedsLoaded -= new EventHandler(ParentModel_RSSFeedsLoaded);
            this.RSSFeedsModel.RSSFeedSelected -= new EventHandler(ParentModel_RSSFeedSelected);
            base.Dispose();
        }

        private void ParentModel_RSSFeedsLoaded(object sender, EventArgs e)
        {
            // Both events post the same notification, so a reload and a selection change are
            // reported alike.
            PostPropertySet("", null);
        }

        private void ParentModel_RSSFeedSelected(object sender, EventArgs e)
        {
            PostPropertySet("", null);
        }
    }
}

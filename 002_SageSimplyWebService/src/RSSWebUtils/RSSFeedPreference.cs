using System;

namespace Sage.Simply.WebService.RSSWebUtils
{
    /// <summary>
    /// A user's display order for one feed, kept in the user's preference file.
    /// </summary>
    public class RSSFeedPreference
    {
        private RSSFeedId m_id = new RSSFeedId();
        private int m_order;

        public RSSFeedId Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public int Order
        {
            get { return m_order; }
            set { m_order = value; }
        }
    }
}

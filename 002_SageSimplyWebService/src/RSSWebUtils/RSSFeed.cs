using System;
using System.Xml;

namespace Sage.Simply.WebService.RSSWebUtils
{
    /// <summary>
    /// Identifies a feed. Feeds from the shared list have IsSimplyFeed set and keep their content in
    /// the shared folder; feeds a user added keep it in that user's folder.
    /// </summary>
    public class RSSFeedId
    {
        private int m_id;
        private bool m_isSimplyFeed;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public bool IsSimplyFeed
        {
            get { return m_isSimplyFeed; }
            set { m_isSimplyFeed = value; }
        }
    }

    /// <summary>
    /// One feed in a feed list: where to fetch it, the site it belongs to and how long its parsed
    /// content stays cached.
    /// </summary>
    public class RSSFeed
    {
        private RSSFeedId m_id = new RSSFeedId();
        private string m_url = string.Empty;
        private string m_siteLink = string.Empty;
        private ExpiryPeriodType m_expiryPeriodType = ExpiryPeriodType.Day;
        private int m_expiryPeriod = 1;

        public RSSFeedId Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public string Url
        {
            get { return m_url; }
            set { m_url = value; }
        }

        public string SiteLink
        {
            get { return m_siteLink; }
            set { m_siteLink = value; }
        }

        public ExpiryPeriodType ExpiryPeriodType
        {
            get { return m_expiryPeriodType; }
            set { m_expiryPeriodType = value; }
        }

        public int ExpiryPeriod
        {
            get { return m_expiryPeriod; }
            set { m_expiryPeriod = value; }
        }

        /// <summary>
        /// Reads the channel of an RSS document; returns null when the document has no channel.
        /// </summary>
        public static RSSFeed ParseForRSSFeed( XmlDocument rssDoc )
        {
            XmlNode channel = rssDoc.SelectSingleNode( "//*[local-name()='channel']" );

            if ( channel == null )
            {
                return null;
            }

            RSSFeed rssFeed = new RSSFeed();
            XmlNode link = channel.SelectSingleNode( "*[local-name()='link']" );

            if ( link != null )
            {
                rssFeed.SiteLink = link.InnerText.Trim();
            }

            return rssFeed;
        }
    }
}

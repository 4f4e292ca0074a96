/*
 * Turns an RSS-style XML document into a flat list of title, link and date records.
 * ParseForRSSContents finds every item element at any depth. It reads each item's children through
 * GetChildText, which ignores namespaces and returns trimmed text, or empty text when the child is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Sage.Simply.WebService.RSSWebUtils
{
    /// <summary>
    /// One item of a feed, as kept in the content cache.
    /// </summary>
    public class RSSContent
    {
        private string m_title = string.Empty;
        private string m_link = string.Empty;
        private DateTime? m_date;

        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        public string Link
        {
            get { return m_link; }
            set { m_link = value; }
        }

        public DateTime? Date
        {
            get { return m_date; }
            set { m_date = value; }
        }

        /// <summary>
        /// Returns the items of an RSS document in document order. An item date that cannot be read
        /// is left empty.
        /// </summary>
        public static List<RSSContent> ParseForRSSContents( XmlDocument rssDoc )
        {
            List<RSSContent> contents = new List<RSSContent>();

            // Matching on local-name() finds item elements whether or not they carry a namespace,
            // and at any depth in the document.
            foreach ( XmlNode item in rssDoc.SelectNodes( "//*[local-name()='item']" ) )
            {
                RSSContent content = new RSSContent();
                content.Title = GetChildText( item, "title" );
                content.Link = GetChildText( item, "link" );

                DateTime date;
                string dateText = GetChildText( item, "pubDate" );

                // If pubDate is missing or blank, the method falls back to a child whose local
                // name is date, for example a prefixed date element.
                if ( dateText == string.Empty )
                {
                    dateText = GetChildText( item, "date" );
                }

                // Parsing uses the invariant culture. Text that does not parse, including empty
                // text, leaves Date null instead of throwing.
                if ( DateTime.TryParse( dateText, CultureInfo.InvariantCulture, DateTimeStyles.None, out date ) )
                {
                    content.Date = date;
                }

                contents.Add( content );
            }

            return contents;
        }

        private static string GetChildText( XmlNode node, string name )
        {
            // The name is placed inside quotes in the XPath text, so it must be a plain element
            // name with no quote characters. When several children share the name, the first one
            // is used.
            XmlNode child = node.SelectSingleNode( "*[local-name()='" + name + "']" );

            // Surrounding whitespace is trimmed, so a value made only of whitespace comes back as
            // the empty string.
            return child == null ? string.Empty : child.InnerText.Trim();
        }
    }
}

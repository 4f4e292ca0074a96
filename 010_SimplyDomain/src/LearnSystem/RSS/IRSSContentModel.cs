/*
 * Exposes a selection event, the selected RSS content, site link details, a content length limit
 * and a call to show the site.
 */
using System;
using System.Windows.Forms;

namespace Simply.Domain.LearnSystem.RSS
{
    public interface IRSSContentModel
    {
        event EventHandler RSSContentSelected;
        Sage.Simply.WebService.RSSWebUtils.RSSContent SelectedContent { get; }
        bool HasContentSiteLink { get; }
        string ContentSiteLinkName { get; }
        int MaxContentLength { get; }
        void DisplayContentSite();

    }

}

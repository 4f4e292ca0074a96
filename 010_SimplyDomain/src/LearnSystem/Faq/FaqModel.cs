/*
 * Loads FAQ entries from a FaqWebUtils into ContentList, announces them with FaqLoaded, and opens
 * an entry's Link through FileManager when one is selected.
 */
using System; using System.Collections.Generic;
using Sage.Simply.WebService.RSSWebUtils;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.WebService;
using Simply.Domain.LearnSystem.Common;

namespace Simply.Domain.LearnSystem.Faq
{
    public class FaqModel : LearnSystemModel
    {
        private FaqWebUtils m_webUtil;
        private List<RSSContent> m_contentList;

        public event EventHandler FaqLoaded;

        public FaqModel(FaqWebUtils faqWebUtil)
        {
            m_webUtil = faqWebUtil;
            m_contentList = null;
        }

        public List<RSSContent> ContentList
        {
            get { return m_contentList; }
            set { m_contentList = value; }
        }

        private FaqWebUtils WebUtil
        {
            get { return m_webUtil; }
            set { m_webUtil = value; }
        }

        /// <summary>
        /// The flag is stored on the model, but GetFaq takes no arguments, so the fetch does not
        /// depend on it. FaqLoaded fires after ContentList is replaced, whatever the fetch
        /// returned.
        /// </summary>
        public void LoadFaq(bool showAllLanguages)
        {
            ShowAllLanguages = showAllLanguages;
            ContentList = WebUtil.GetFaq();
            
            if (FaqLoaded != null)
            {
                FaqLoaded.Invoke(this, new EventArgs());
            }
        }

        public void SelectFaq(RSSContent rssContent)
        {
            FileManager.OpenFile(rssContent.Link, false);
        }
    }
}

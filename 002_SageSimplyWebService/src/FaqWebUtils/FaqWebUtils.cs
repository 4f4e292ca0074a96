using System;
using System.Collections.Generic;
using Sage.Simply.WebService.RSSWebUtils;
using Sage.Simply.WebService.VersionsWebUtils;

namespace Sage.Simply.WebService
{
    /// <summary>
    /// Reads the list of frequently asked questions (a title and the link to its answer) through
    /// the content cache; the list is never null.
    /// </summary>
    public class FaqWebUtils : SimplyWebUtils
    {
        private const string FAQFILENAME = "faq.xml";

        public FaqWebUtils(LanguageType language) : base(language) { }

        public override string Name
        {
            get { return "FaqWebUtils"; }
        }

        public List<RSSContent> GetFaq()
        {
            List<RSSContent> faq = GetGenericXmlContent(FAQFILENAME, typeof(List<RSSContent>),
                                                         WebVersionIds.FAQ, GenericSubVersionId()) as List<RSSContent>;

            if (faq == null)
            {
                faq = new List<RSSContent>();
            }

            return faq;
        }
    }
}

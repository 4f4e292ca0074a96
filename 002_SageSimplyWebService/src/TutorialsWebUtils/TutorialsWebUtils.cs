using System;
using System.Collections.Generic;
using Sage.Simply.WebService.VersionsWebUtils;

namespace Sage.Simply.WebService
{
    /// <summary>
    /// Reads the tutorial list for one language and SKU through the content cache, falling back to
    /// an empty list rather than returning null.
    /// </summary>
    public class TutorialsWebUtils : SimplyWebUtils
    {
        private const string TUTORIALSFILENAME = "tutorials.xml";

        public TutorialsWebUtils(LanguageType language, SimplySKUs sku) : base(language, sku) { }

        public override string Name
        {
            get { return "TutorialsWebUtils"; }
        }

        /// <summary>
        /// The list is tracked under the TUTORIALS version id, so a newer server version replaces
        /// the cached copy.
        /// </summary>
        public List<TutorialInfo> GetAvailableTutorials()
        {
            List<TutorialInfo> tutorials = GetGenericXmlContent(TUTORIALSFILENAME, typeof(List<TutorialInfo>),
                                                                WebVersionIds.TUTORIALS, GenericSubVersionId()) as List<TutorialInfo>;

            if (tutorials == null)
            {
                tutorials = new List<TutorialInfo>();
            }

            return tutorials;
        }
    }

    /// <summary>
    /// The tutorial list as the Getting Started window reads it.
    /// </summary>
    public class NewToSimplyWebUtils : TutorialsWebUtils
    {
        public NewToSimplyWebUtils(LanguageType language, SimplySKUs sku) : base(language, sku) { }

        public override string Name
        {
            get { return "NewToSimplyWebUtils"; }
        }
    }
}

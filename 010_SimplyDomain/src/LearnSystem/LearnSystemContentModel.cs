/*
 * Builds and owns the learning panel's child models for RSS, tutorials, courses, FAQ, support and
 * banner, and loads them together. The constructor reads the saved show-all-languages preference
 * and takes the language and SKU from the version factory, switching the SKU to Accountants in the
 * accountant edition. It then builds each model's web utilities from those values. Initialize, or
 * a change to ShowAllLanguages, calls LoadContents, which refreshes web versions when online and
 * then loads each model in turn. SaveState writes the preference back inside a transaction.
 */
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Simply.Domain.LearnSystem.RSS;
using Simply.Domain.LearnSystem.Courses;
using Simply.Domain.LearnSystem.Support;
using Simply.Domain.LearnSystem.Faq;
using Simply.Domain.LearnSystem.Banner;
using Simply.Domain.LearnSystem.Tutorials;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService.RSSWebUtils;
using Sage.Simply.WebService;

using Sage.Simply.InteropToLegacy;
using Sage.Simply.WebService.VersionsWebUtils;
using Sage.Simply.WebService.CoursesWebUtils;

namespace Simply.Domain.LearnSystem
{
    public class LearnSystemContentModel : ValidatingComponent
    {
        private RSSWidgetModel m_rssWidgetModel;
        private TutorialModel m_tutorialModel;
        private CoursesModel m_coursesModel;
        private FaqModel m_faqModel;
        private SupportModel m_supportModel;
        private BannerModel m_bannerModel;

        /// <summary>
        /// Starts from the user's saved preference. Changing it reloads every model, but it is
        /// written back only by SaveState.
        /// </summary>
        private bool m_showAllLanguages;

        public LearnSystemContentModel()
        {
            m_showAllLanguages = UserPreference2.Instance.ShowAllLearnLangContents;

            Simply.Domain.LearnSystem.Common.LearnWebUtilParameters webUtilParameters = VersionFactoryDomain.Instance.CreateLearnWebUtilParameters();
            LanguageType languageType = webUtilParameters.LanguageType;
            SimplySKUs skuType = webUtilParameters.SimplySKU;

            // Accountant edition overrides the SKU from the edition parameters. Only the tutorial
            // and banner utilities take a SKU; RSS, courses and FAQ take only the language.
            if (AccountantEdFactoryDomain.Instance.AccountantEdition == true)
            {
                skuType = SimplySKUs.Accountants;
            }
        
            m_rssWidgetModel = new RSSWidgetModel(new RSSWebUtils(languageType));           
            m_tutorialModel = new TutorialModel(new TutorialsWebUtils(languageType, skuType));
            m_coursesModel = new CoursesModel(new CoursesWebUtils(languageType));
            m_faqModel = new FaqModel(new FaqWebUtils(languageType));
            m_supportModel = new SupportModel();
            m_bannerModel = new BannerModel(new BannerWebUtils(languageType, skuType));
        }

        public bool IsOnline
        {
            get { return SimplyWebUtils.IsOnline(); }
        }

        public bool ShowAllLanguages
        {
            get { return m_showAllLanguages; }
            set
            {
                // The new value is stored before LoadContents so each model loads with it.
                // PostPropertySet runs in finally, so listeners are notified even if a load
                // throws.
                if (m_showAllLanguages != value)
                {
                    PrePropertySet("ShowAllLanguages", m_showAllLanguages, value);
                    try
                    {
                        m_showAllLanguages = value;
                        LoadContents();
                    }
                    finally
                    {
                        PostPropertySet("ShowAllLanguages", m_showAllLanguages);
                    }
                }
            }
        }

        public RSSWidgetModel RSSWidgetModel
        {
            get { return m_rssWidgetModel; }
        }

        public TutorialModel TutorialModel
        {
            get { return m_tutorialModel; }
        }

        public CoursesModel CoursesModel
        {
            get { return m_coursesModel; }
        }

        public SupportModel SupportModel
        {
            get { return m_supportModel; }
        }

        public FaqModel FaqModel
        {
            get { return m_faqModel; }
        }

        public BannerModel BannerModel
        {
            get { return m_bannerModel; }
        }
       
        public void Initialize()
        {
            LoadContents();
        }

        public void SaveState()
        {
            // Nothing is saved while the database connection is closed or the system is forcing a
            // shutdown.
            if (ConnectionManager.Instance.IsConnectionOpen == false ||
                SimplySystem.Instance.IsForcingShutDown == true)
            {
                return;
            }

            bool isSaveSuccessful = SimplySystem.Instance.TransactionManager.DoTransaction(SaveOptions);
            // After a successful transaction, ReloadSNUserPref runs for the current User.ID.
            if (isSaveSuccessful == true)
            {
                SADataSync.ReloadSNUserPref(Sage.Simply.Domain.Entities.User.Instance.ID, false);
            }
        }

        /// <summary>
        /// Purges the six child models in turn; none is recreated here.
        /// </summary>
        public void Purge()
        {
            m_rssWidgetModel.Purge();

            m_tutorialModel.Purge();
            m_coursesModel.Purge();
            m_faqModel.Purge();
            m_supportModel.Purge();
            m_bannerModel.Purge();
        }

        public override object Clone()
        {
            // The clone comes from the constructor, which rereads preferences and builds fresh
            // child models. The initializer then overwrites the flag and replaces the RSS,
            // courses, tutorial and FAQ models with clones, so support and banner stay the new
            // ones from the constructor.
            LearnSystemContentModel clone = new LearnSystemContentModel()
                    {
                        m_showAllLanguages = this.m_showAllLanguages,
                        m_rssWidgetModel = this.m_rssWidgetModel.Clone() as RSSWidgetModel,
                        m_coursesModel = this.m_coursesModel.Clone() as CoursesModel,
                        m_tutorialModel = this.m_tutorialModel.Clone() as TutorialModel,
                        m_faqModel = this.m_faqModel.Clone() as FaqModel
                    };

            return clone;
        }

        private void LoadContents()
        {
            // Web versions are reloaded before any model loads, and only when online and not yet
            // loaded. Every model then receives the current flag except the banner, which takes
            // none.
            if (IsOnline == true && WebVersionsManager.Instance.HasLoaded == false)
            {
                WebVersionsManager.Instance.ReloadVersions();
            }
            RSSWidgetModel.LoadRSSFeeds(ShowAllLanguages);
            TutorialModel.LoadTutorials(ShowAllLanguages);
            CoursesModel.LoadLocations(ShowAllLanguages);
            FaqModel.LoadFaq(ShowAllLanguages);
            BannerModel.LoadBanner();
        }

        /// <summary>
        /// Runs as the transaction body and always returns true, so SaveState's reload follows
        /// whenever DoTransaction reports success.
        /// </summary>
        private bool SaveOptions()
        {
            UserPreference2.Instance.ShowAllLearnLangContents = ShowAllLanguages;
            UserPreference2.Instance.Save();

            return true;
        }
    }
}

using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.WebService;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.LearnSystem.Common;
using Simply.Domain.GettingStarted.NewToSimply;
using Simply.Domain.Utility;
using Simply.Domain.HomeWindows;

namespace Simply.Domain.HomeWindows.GettingStarted {
    /// <summary>
    /// Contains data that drives the Getting Started Window
    /// </summary>
    public class GettingStartedModel : GenericModel {
        /// <summary>
        /// Created in the constructor and never replaced, so it is never null once construction
        /// completes.
        /// </summary>
        private NewToSimplyModel m_newToSimplyModel;
        /// <summary>
        /// Holds the pending value of the setting; it reaches the user preferences only when
        /// SaveState runs.
        /// </summary>
        private bool m_openOnStart;

        /// <summary>
        /// Constructor
        /// </summary>
        public GettingStartedModel() {
            // Read configuration
            m_openOnStart = UserPreference2.Instance.ShowSecSetupAtStart;

            // Create sub models
            LearnWebUtilParameters factoryParameters = VersionFactoryDomain.Instance.CreateLearnWebUtilParameters();
            // The web utilities are built from this language and SKU, so tutorials follow the
            // language in effect at construction.
            LanguageType langType = factoryParameters.LanguageType;
            SimplySKUs skuType = factoryParameters.SimplySKU;

            // Accountant edition overrides whatever SKU the factory reported, so the tutorial
            // request is made for the accountant SKU.
            if (AccountantEdFactoryDomain.Instance.AccountantEdition) {
                skuType = SimplySKUs.Accountants;
            }

            m_newToSimplyModel = new NewToSimplyModel(new NewToSimplyWebUtils(langType, skuType));


        }

        /// <summary>
        /// Gets or sets the flag controlling automatic showing of the Getting Started window
        /// </summary>
        public bool OpenOnStart {
            get {
                return m_openOnStart;
            }
            set {
                // Pre and post notifications fire only on a real change; setting the same value
                // raises nothing.
                if (this.OpenOnStart != value) {
                    PrePropertySet("OpenOnStart", this.OpenOnStart, value);
                    try {
                        m_openOnStart = value;
                    }
                    finally {
                        // Runs in finally so listeners are told the final value even if the
                        // assignment step throws.
                        PostPropertySet("OpenOnStart", m_openOnStart);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the model controlling Getting Started items
        /// </summary>
        public NewToSimplyModel NewToSimplyModel {
            get {
                return m_newToSimplyModel;
            }
        }



        /// <summary>
        /// Initializes this instance, reading in all required data not to be done at construction time
        /// </summary>
        public void Initialize() {
            // Loads tutorials for the current language only, as LoadContents passes false for
            // showing all languages.
            this.LoadContents();
        }

        /// <summary>
        /// Saves any state
        /// </summary>
        public bool SaveState() {
            // Preferences are written inside the transaction manager; the legacy side is reloaded
            // only if that transaction reports success.
            if (SimplySystem.Instance.TransactionManager.DoTransaction(this.SaveOptions)) {
                // Update the legacy preferences
                User user = User.Instance;
                // Keeps the legacy preference copy for this user in step with the value just
                // saved.
                SADataSync.ReloadSNUserPref(user.ID, false);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears all information as logoff occurs.
        /// </summary>
        public void Purge() {
            // Only the sub model holds loaded data, so purging it clears everything this model
            // fetched.
            m_newToSimplyModel.Purge();
        }

        private void LoadContents() {
            this.NewToSimplyModel.LoadTutorials(false);
        }

        /// <summary>
        /// Always reports success, so a transaction built on it fails only if the preference save
        /// itself fails.
        /// </summary>
        private bool SaveOptions() {
            // Save user options
            UserPreference2.Instance.ShowSecSetupAtStart = m_openOnStart;
            UserPreference2.Instance.Save();
            return true;
        }



    }
}

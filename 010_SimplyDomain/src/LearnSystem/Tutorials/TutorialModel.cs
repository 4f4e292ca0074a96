using System;
using System.Collections.Generic;
using Simply.Domain.LearnSystem.Common;
using Sage.Simply.WebService;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.LearnSystem.Tutorials {
    /// <summary>
    /// Contains state for all tutorials that appear in Getting Starte and the Learn Windows.
    /// </summary>
    public class TutorialModel : LearnSystemModel {
        /// <summary>
        /// Null until LoadTutorials runs, so TutorialList returns null before the first load.
        /// </summary>
        private List<TutorialInfo> m_tutorialList;
        private TutorialsWebUtils m_webMethod;

        /// <summary>
        /// Raised whenever the tutorials panel is initialized.
        /// </summary>
        public event EventHandler TutorialsLoaded;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webMethods">Support web service class to use</param>
        public TutorialModel(TutorialsWebUtils webMethods) {
            m_webMethod = webMethods;
        }

        /// <summary>
        /// Provides access to the loaded tutorial list
        /// </summary>
        public List<TutorialInfo> TutorialList {
            get {
                return m_tutorialList;
            }
            protected set {
                m_tutorialList = value;
            }
        }

        /// <summary>
        /// Provides access to the web methods allowing sub models access to web service
        /// </summary>
        protected TutorialsWebUtils WebMethods {
            get {
                return m_webMethod;
            }
        }

        /// <summary>
        /// Gets all tutorials from the web service and stores them
        /// </summary>
        public void LoadTutorials(bool showAllLanguages) {
            ShowAllLanguages = showAllLanguages;

            // Replaces the whole list on every load; earlier filtering never carries over into a
            // new load.
            this.TutorialList = WebMethods.GetAvailableTutorials();

            // Filtering mutates the list just fetched, so callers holding the previous list are
            // unaffected.
            if (!ShowAllLanguages) {
                // Only show selected language, removing all else
                this.TutorialList.RemoveAll(this.IsContentNotForLanguage);
            }

            // Derived filters always see the list after the language filter has been applied.
            DoAdditionalFilter();

            // Raised only after all filtering, so handlers see the final list.
            if (TutorialsLoaded != null) {
                TutorialsLoaded(this, new EventArgs());
            }
        }

        /// <summary>
        /// Opens the provided tutorial
        /// </summary>
        /// <param name="tutorialInfo"></param>
        public void SelectTutorial(TutorialInfo tutorialInfo) {
            // Opens the tutorial link only if it exists as a file; otherwise the user gets a stop
            // alert about the missing document.
            if(FileManager.IsFileExists(tutorialInfo.Link))
                FileManager.OpenFile(tutorialInfo.Link, false);
            else
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.MissingWebDoc, new SimplyString("NET_Alert", "ALRT_MISSING_LCTUT")));

        }

        /// <summary>
        /// Allows sub models to do any additional filtering
        /// </summary>
        protected virtual void DoAdditionalFilter() {
            // Base does nothing, provides overidable hook
        }

        /// <summary>
        /// Entries marked for all languages are kept whatever the current language is.
        /// </summary>
        private bool IsContentNotForLanguage(TutorialInfo tutorialInfo) {
            return (tutorialInfo.Language != this.WebMethods.Language && tutorialInfo.Language != LanguageType.All);
        }
    }
}

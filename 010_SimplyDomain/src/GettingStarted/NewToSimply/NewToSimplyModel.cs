using System;
using Simply.Domain.LearnSystem.Tutorials;
using Sage.Simply.WebService;

namespace Simply.Domain.GettingStarted.NewToSimply {
    /// <summary>
    /// Contains settings and business logic for the New To Simply pane.
    /// </summary>
    public class NewToSimplyModel : TutorialModel {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webMethods">The web service methods to use</param>
        public NewToSimplyModel(TutorialsWebUtils webMethods)
            : base(webMethods) {

        }

        /// <summary>
        /// Does any additional filtering, removing tutorials based upon their type as required.  Video Tutorials also have
        /// a Type of Document, hence filter here.
        /// </summary>
        protected override void DoAdditionalFilter() {
            // Runs after the language filter in LoadTutorials, so the list that raises
            // TutorialsLoaded holds only videos.
            base.TutorialList.RemoveAll(this.FilterNonVideos);
        }

        private bool FilterNonVideos(TutorialInfo tutorialInfo) {
            // True means remove: every entry whose type is not Video is dropped by RemoveAll.
            return tutorialInfo.TutorialType != TutorialInfo.TutorialTypeEnum.Video;
        }
    }
}

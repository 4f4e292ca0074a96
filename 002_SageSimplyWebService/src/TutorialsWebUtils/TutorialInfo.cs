using System;

namespace Sage.Simply.WebService
{
    /// <summary>
    /// One tutorial in the tutorial list: the language it is written in, what kind it is and the
    /// document or video it opens.
    /// </summary>
    public class TutorialInfo
    {
        public enum TutorialTypeEnum
        {
            Document,
            Video
        }

        private LanguageType m_language = LanguageType.Unspecified;
        private TutorialTypeEnum m_tutorialType = TutorialTypeEnum.Document;
        private string m_link = string.Empty;

        public LanguageType Language
        {
            get { return m_language; }
            set { m_language = value; }
        }

        public TutorialTypeEnum TutorialType
        {
            get { return m_tutorialType; }
            set { m_tutorialType = value; }
        }

        public string Link
        {
            get { return m_link; }
            set { m_link = value; }
        }
    }
}

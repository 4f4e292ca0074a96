namespace Simply.Domain.Observers
{
    /// <summary>
    /// Shared observer instance for general journals. The constructor is public, so further
    /// instances can still be created.
    /// </summary>
    public class GeneralJournalObserver : JournalObserver
    {
        private static GeneralJournalObserver m_observer;

        public static GeneralJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new GeneralJournalObserver();
                }
                return m_observer;
            }
        }

        public GeneralJournalObserver()
        {
        }
    }
}

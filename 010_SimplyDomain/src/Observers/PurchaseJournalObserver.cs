/*
 * Purchase-journal variant of JournalObserver with one shared instance created on first access
 * through Instance; the public constructor still allows others.
 */
namespace Simply.Domain.Observers
{
    public class PurchaseJournalObserver : JournalObserver
    {
        private static PurchaseJournalObserver m_observer;

        public static PurchaseJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new PurchaseJournalObserver();
                }
                return m_observer;
            }
        }

        public PurchaseJournalObserver()
        {
        }
    }
}

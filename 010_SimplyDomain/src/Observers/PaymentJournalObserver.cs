/*
 * Payment-journal variant of JournalObserver with one shared instance created on first access; the
 * public constructor still allows separate instances.
 */
namespace Simply.Domain.Observers
{
    public class PaymentJournalObserver : JournalObserver
    {
        private static PaymentJournalObserver m_observer;

        public static PaymentJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new PaymentJournalObserver();
                }
                return m_observer;
            }
        }

        public PaymentJournalObserver()
        {
        }
    }
}

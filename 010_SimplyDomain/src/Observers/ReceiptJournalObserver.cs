/*
 * Provides the single receipts journal observer, created on first access to Instance and then
 * reused for later calls.
 */
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;

namespace Simply.Domain.Observers
{
    /// <summary>
    /// Observer to Receipts Journal.
    /// </summary>
    public class ReceiptJournalObserver : JournalObserver
    {
        #region Static Fields

        private static ReceiptJournalObserver m_observer;

        #endregion

        #region Static Properties

        public static ReceiptJournalObserver Instance
        {
            // Uses a null-coalescing assignment with no locking, so the instance is only created
            // once the property is first read.
            get { return m_observer ?? (m_observer = new ReceiptJournalObserver()); }
        }

        #endregion
    }
}

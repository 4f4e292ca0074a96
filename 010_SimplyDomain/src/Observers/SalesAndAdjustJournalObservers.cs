/*
 * Gives the sales journal and the adjust journal each their own JournalObserver singleton.
 * Instance creates the object on first read with the null-coalescing operator and returns that
 * same object on every later read.
 */
using System.Windows.Forms;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Journals;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Support;


namespace Simply.Domain.Observers
{
    public class SalesJournalObserver : JournalObserver
    {
        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static SalesJournalObserver m_observer;

        public static SalesJournalObserver Instance
        {
            get { return m_observer ?? (m_observer = new SalesJournalObserver()); }
        }
    }

    public class AdjustJournalObserver : JournalObserver
    {
        private static AdjustJournalObserver m_observer;

        public static AdjustJournalObserver Instance
        {
            get { return m_observer ?? (m_observer = new AdjustJournalObserver()); }
        }
    }
}

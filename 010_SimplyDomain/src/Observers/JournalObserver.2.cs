using System.Windows.Forms;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Tax;
using Sage.Simply.Domain.Entities.TwoWayCommunication;
using Sage.Simply.Domain.RemoteService;
using Sage.Simply.Domain.Support.OrderQuote;
using Sage.Simply.Domain.Support.TwoWayCommunication;
using Sage.Simply.Domain.Utility;
using SimplyPrintFax;
using Simply.Domain.Journals;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Support;

using SimplyWins.SessionUtil;

namespace Simply.Domain.Observers
{
    /// <summary>
    /// Single shared observer for the sales journal, made on first access; the lazy creation is not
    /// locked.
    /// </summary>
    public class SalesJournalObserver : JournalObserver
    {
        private static SalesJournalObserver m_observer;

        public static SalesJournalObserver Instance
        {
            get { return m_observer ?? (m_observer = new SalesJournalObserver()); }
        }
    }

    /// <summary>
    /// Single shared observer for the adjustment journal, made on first access without locking.
    /// </summary>
    public class AdjustJournalObserver : JournalObserver
    {
        private static AdjustJournalObserver m_observer;

        public static AdjustJournalObserver Instance
        {
            get { return m_observer ?? (m_observer = new AdjustJournalObserver()); }
        }
    }
}

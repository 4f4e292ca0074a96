/*
 * Holds four journal events (changed, edited, closed, lookup changed) and raises each one through
 * a matching public On method. A static lookup returns the Instance of the observer type that
 * matches a book ID. Callers subscribe to that instance, and the code that changes a journal calls
 * the On method with its EventArgs. Handlers run synchronously on the caller's thread, and this
 * observer is passed as the sender.
 */
using System;
using Sage.Simply.Common;

namespace Simply.Domain.Observers
{
    /// <summary>
    /// Base class for the observers that announce changes of a journal.
    /// </summary>
    public abstract class JournalObserver
    {
        #region Events

        public event EventHandler JournalChanged;

        public event EventHandler JournalEdited;

        public event EventHandler JournalClosed;

        public event EventHandler JournalLookupChanged;

        #endregion

        #region Constructors

        public JournalObserver()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the observer of the journal that belongs to the given book, or null if there is none.
        /// </summary>
        /// <param name="bookId">The book of the journal.</param>
        /// <returns>The journal observer; otherwise null.</returns>
        public static JournalObserver GetInstanceByBookId(SIMPLY_BOOK_ID bookId)
        {
            // Twelve book IDs are mapped. Any other value falls to default and yields null, so
            // callers must check the result before subscribing or raising.
            switch (bookId)
            {
                case SIMPLY_BOOK_ID.GENERAL_JOURNAL:
                    return GeneralJournalObserver.Instance;
                case SIMPLY_BOOK_ID.PURCHASE_JOURNAL:
                    return PurchaseJournalObserver.Instance;
                case SIMPLY_BOOK_ID.SALES_JOURNAL:
                    return SalesJournalObserver.Instance;
                case SIMPLY_BOOK_ID.PAYROLL_JOURNAL:
                    return PayrollJournalObserver.Instance;
                case SIMPLY_BOOK_ID.BOM_JOURNAL:
                    return BOMJournalObserver.Instance;
                case SIMPLY_BOOK_ID.BANKREC_JOURNAL:
                    return BankRecJournalObserver.Instance;
                case SIMPLY_BOOK_ID.PAYMENT_JOURNAL:
                    return PaymentJournalObserver.Instance;
                case SIMPLY_BOOK_ID.RECEIPT_JOURNAL:
                    return ReceiptJournalObserver.Instance;
                case SIMPLY_BOOK_ID.AUTOPAYROLL_JOURNAL:
                    return AutoPayrollJournalObserver.Instance;
                case SIMPLY_BOOK_ID.ADJUST_JOURNAL:
                    return AdjustJournalObserver.Instance;
                case SIMPLY_BOOK_ID.DEPOSITSLIP_JOURNAL:
                    return DepositSlipJournalObserver.Instance;
                case SIMPLY_BOOK_ID.TIMESLIP_JOURNAL:
                    return TimeSlipJournalObserver.Instance;
                default:
                    return null;
            }
        }

        public void OnJournalChanged(EventArgs e)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot cause a null invocation. With
            // no subscribers, the raise does nothing.
            EventHandler handler = JournalChanged;
            if (handler != null)
                handler(this, e);
        }

        public void OnJournalEdited(EventArgs e)
        {
            // Uses the same local-copy pattern as OnJournalChanged.
            EventHandler handler = JournalEdited;
            if (handler != null)
                handler(this, e);
        }

        public void OnJournalClosed(EventArgs e)
        {
            // Uses the same local-copy pattern as OnJournalChanged.
            EventHandler handler = JournalClosed;
            if (handler != null)
                handler(this, e);
        }

        public void OnJournalLookupChanged(EventArgs e)
        {
            // Uses the same local-copy pattern as OnJournalChanged.
            EventHandler handler = JournalLookupChanged;
            if (handler != null)
                handler(this, e);
        }

        #endregion
    }
}

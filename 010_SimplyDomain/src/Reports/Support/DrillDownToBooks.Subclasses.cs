using System;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Drilldown to time slips
    /// </summary>
    [Serializable]
    public class DrillDownToTimeSlip : DrillDownToBooks
    {
        /// <summary>
        /// Employee passed to the time slip lookup along with the slip ID.
        /// </summary>
        private int m_empId;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public DrillDownToTimeSlip()
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="book"></param>
        /// <param name="id"></param>
        /// <param name="empId"></param>
        public DrillDownToTimeSlip(SIMPLY_BOOK_ID book, int id, int empId):
                                   base(book, id)
        {
            m_empId = empId;
        }

        /// <summary>
        /// EmpID
        /// </summary>
        public int EmpId
        {
            get
            {
                return m_empId;
            }
        }

        /// <summary>
        /// Overidden to return a status string to show in the Status Window Control
        /// </summary>
        public override string StatusString
        {
            get 
            { 
                return SimplyLanguage.Instance.GetString("Status", "STAT_DD_TSSOURCE");
            }
        }

        /// <summary>
        /// overridden
        /// </summary>
        /// <param name="reportHandle"></param>
        public override void DoDrill(IntPtr reportHandle)
        {
            // The book ID is passed twice and the last argument is 0; these are the values the
            // lookup receives for time slips.
            SAWindowManager.DrillToLookup(reportHandle,
                (int)SIMPLY_BOOK_ID.TimeSlips,
                this.DrillToID,
                this.EmpId,
                (int)SIMPLY_BOOK_ID.TimeSlips, 
                0);
        }

        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        public override bool CanAccess()
        {
            // Journal view permission for time slips is checked before the base access checks.
            if (!this.CheckViewJournal(Sage.Simply.Common.SIMPLY_BOOK_ID.TimeSlips))
                return false;

            return base.CanAccess();
        }

    }

    /// <summary>
    /// Base DrillDown class for Bank and GL records. Inherited and used by VC and Inventory reports
    /// </summary>
    [Serializable]
    public abstract class DrillDownToLedger : DrillDownToBooks
    {
        /// <summary>
        /// The subclass supplies the book and record; DoDrill opens that book's ledger at
        /// DrillToID.
        /// </summary>
        protected DrillDownToLedger(SIMPLY_BOOK_ID book, int id) : base(book, id)
        { }

        #region Overridden Properties

        /// <summary>
        /// Overidden to return a status string to show in the Status Window Control
        /// </summary>
        public override string StatusString
        {
            get 
            { 
                return SimplyLanguage.Instance.GetString("Status", "STAT_DD_RECORD");
            }
        }

        #endregion

        #region OverRidden functions


        /// <summary>
        /// Performs the actual drill-down.
        /// </summary>
        /// <param name="reportHandle">
        /// The handle of the report window.
        /// This is the handle that should be given to the drill-down function to use as the 
        /// parent window for the book being drilled to. This handle must be valid and will not be checked.
        /// </param>
        public override void DoDrill(IntPtr reportHandle)
        {
            // The window handle is handed on unchecked and must be a valid report window.
            SAWindowManager.DrillToLedger(reportHandle, (int)this.BookToOpen, this.DrillToID);
        }

        #endregion

        #region CanAccess

        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        public override bool CanAccess()
        {
            // Ledger view permission on the target book is required in addition to the base
            // checks.
            if(!this.CheckViewLedger(BookToOpen))
                return false;

            return base.CanAccess();
        }

        #endregion
    }

    /// <summary>
    /// Base Drilldown class for Entries (New records) in Payment or Collection Books. 
    /// Inherited and used by RC reports
    /// </summary>
    [Serializable]
    public abstract class DrillDownToITJournal : DrillDownToBooks
    {
        /// <summary>
        /// Drill to the journal entry
        /// </summary>
        /// <param name="reportHandle">
        ///     Report Window Handle
        /// </param>
        public override void DoDrill(IntPtr reportHandle)
        {
            // Only DrillToID is passed; the book is chosen by the called function, not by
            // BookToOpen.
            SAWindowManager.DrillToITJournal(reportHandle, DrillToID);
        }

    }

    /// <summary>
    /// Drilldown to payment entries in Payment book.
    /// Used by recurring transaction reports
    /// </summary>
    [Serializable]
    public class DrillDownToPaymentJournal : DrillDownToITJournal
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        public DrillDownToPaymentJournal(int id)
        {
            // The Purchases book is set for the base access checks; DoDrill does not pass it on.
            this.BookToOpen = SIMPLY_BOOK_ID.PurchasesBook;
            this.DrillToID = id;
        }
        /// <summary>
        /// OverRidden
        /// </summary>
        public override string StatusString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Status", "STAT_DD_ENTRY");
            }
        }
    }

    /// <summary>
    /// Base DrillDown class for Orders in Sales or Purchase Books. Inherited and 
    /// used by both VC and Inventory reports
    /// </summary>
    [Serializable]
    public class DrillDownToOrderJournal : DrillDownToBooks
    {
        #region Private Members
        private string m_orderNum;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bookId"></param>
        /// <param name="orderNum"></param>
        public DrillDownToOrderJournal( SIMPLY_BOOK_ID bookId, string orderNum)
        {
            // The order number is the only key; DoDrill passes no customer or vendor ID.
            this.BookToOpen = bookId;
            m_orderNum = orderNum;
        }
        #endregion       

        #region Overridden
        /// <summary>
        /// Overidden to return a status string to show in the Status Window Control
        /// </summary>
        public override string StatusString
        {
            get 
            { 
                return SimplyLanguage.Instance.GetString("Status", "STAT_DD_PO");
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets and Sets the OrderNum.
        /// </summary>
        public string OrderNum
        {
            get
            {
                return m_orderNum;
            }
            set
            {
                m_orderNum=value;
            }
        }        
        #endregion

        #region CanAccess

        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        public override bool CanAccess()
        {
            // Only purchase and sales order books need journal view permission; any other book
            // goes straight to the base checks.
            switch (this.BookToOpen)
            {
                case SIMPLY_BOOK_ID.PurchaseOrders:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.PurchaseOrders))
                        return false;
                    break;

                case SIMPLY_BOOK_ID.SalesOrders:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.SalesOrders))
                        return false;
                    break;
            }
            
            return base.CanAccess();
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Override the DoDrill so that we call the special function within Legacy Simply
        /// that allows the Order to be found in a way that only matching on order number
        /// but not customer id. 
        /// </summary>
        public override void DoDrill(IntPtr reportHandle)
        {
            // No window handle is passed, so the order journal is opened without the report window
            // as its parent.
            SAWindowManager.DrillToOrderJournal(this.OrderNum, (int)this.BookToOpen);
        }

        #endregion        
    }
}

using Simply.Domain.Journals.APARJournals;


namespace SimplySDK.Support
{
    /// <summary>
    /// Purpose:    Lookup a specific order or quote from invoice. \n
    /// </summary>
    public class OrderQuoteLookup
    {
        OrderLookUpModel m_model;


        /* Constructors */
        #region Constructors

        public OrderQuoteLookup(InvoiceJournal invoiceJournal)
        {
            // The lookup model is created once from the invoice's order-quote utility, so later
            // changes act on that single model.
            m_model = ((InvoiceModel) invoiceJournal.Model).OrderQuoteUtility.CreateOrderLookUpModel;
        }

        #endregion


        /* Public Properties */
        #region Public Properties

        /// <summary>
        /// Gets the data model.
        /// </summary>
        public OrderLookUpModel Model
        {
            get
            {
                return m_model;
            }
        }

        #endregion


        /* Public Methods */
        #region Public Methods

        /// <summary>
        /// Specify whether or not to allow showing orders.
        /// </summary>
        /// <remarks>
        /// If at least one of the show orders and quotes is true,
        /// an update will be performed to the list.
        /// </remarks>
        /// <param name="toShow">True if orders are allowed to be shown.</param>
        public void ShowOrders(bool toShow)
        {
            Model.ShowOrders = toShow;
        }

        /// <summary>
        /// Specify whether or not to allow showing quotes.
        /// </summary>
        /// <remarks>
        /// If at least one of the show orders and quotes is true,
        /// an update will be performed to the list.
        /// </remarks>
        /// <param name="toShow">True if quotes are allowed to be shown.</param>
        public void ShowQuotes(bool toShow)
        {
            Model.ShowQuotes = toShow;
        }

        /// <summary>
        /// Sort the list by the specified type.
        /// </summary>
        /// <param name="type">An OrderQuoteLookupModel.SortingArea specified as an integer.</param>
        public void SelectViewByType(int type)
        {
            // The sort type is stored before the resort, and the data is sorted again at once.
            Model.ViewByList.SortingType = type;
            Model.ViewByList.SortData();
        }

        /// <summary>
        /// Set whether or not to use descending sorting.
        /// </summary>
        /// <param name="descend">True if descending sorting is to be used.</param>
        public void SetDescendingSort(bool descend)
        {
            Model.ViewByList.Descending = descend;
            // Each setter sorts right away, so setting both the type and the direction sorts
            // twice.
            Model.ViewByList.SortData();
        }

        /// <summary>
        /// Get the lookup line by index.
        /// </summary>
        /// <remarks>
        /// The total number of indices can be obtained from Model.LookupLines.Count.
        /// </remarks>
        /// <param name="idx">The integer index of the record.</param>
        /// <returns>The record at the specified index.</returns>
        /// <exception cref="System.IndexOutOfRangeException">The index is out of range.</exception>
        public OrderLookupLine GetLookupLineByIndex(int idx)
        {
            // The bounds check throws IndexOutOfRangeException rather than the list's own
            // exception, which keeps it in line with the documented contract.
            if (idx < 0 || idx >= Model.LookupLines.Count)
                throw new System.IndexOutOfRangeException();

            // A line that is not an order lookup line comes back as null instead of throwing.
            return Model.LookupLines[idx] as OrderLookupLine;
        }

        /// <summary>
        /// Get the index of the record whose order or quote number is the one specified.
        /// </summary>
        /// <param name="num">The string Unicode literal specifying the order or quote number.</param>
        /// <returns>The index of the record requested or -1 if not found.</returns>
        public int GetIndexByOrderNumber(string num)
        {
            int index = 0;

            foreach (OrderLookupLine line in Model.LookupLines)
            {
                // Order numbers are compared without regard to case, so "so-1" matches "SO-1"; the
                // first match in the current sort order is returned.
                if (string.Compare(num, line.OrderNumber, true) == 0)
                    return index;

                index++;
            }

            // The returned index reflects the current sort, so re-sorting makes any index kept
            // from before stale.
            return -1;
        }

        /// <summary>
        /// Load the order or quote data from the specified line.
        /// </summary>
        /// <remarks>
        /// It is very important to call this method before trying to use the order or quote
        /// lookup's child object OrderQuoteLookup class (referred to as OrderQuoteLookup because
        /// that's how it appears in the SDK Reference).
        /// </remarks>
        /// <param name="idx">The integer index of the record specifying the order or quote to load.</param>
        /// <exception cref="System.IndexOutOfRangeException">The index is out of range.</exception>
        public void LoadOrderQuoteByIndex(int idx)
        {
            if (idx < 0 || idx >= Model.LookupLines.Count)
                throw new System.IndexOutOfRangeException();

            // Loading sets only the current order or quote number on the utility model; that
            // setter is what makes the load happen.
            Model.OrderQuoteUtilModel.Model.CurrentOrderQuoteNum =
                ((OrderLookupLine) Model.LookupLines[idx]).OrderNumber;
        }

        #endregion
    }
}

/*
 * Backs a dialog that lists a ledger's active orders and quotes so the user can pick one by
 * number. The constructor stores the order/quote helper, builds the view-by sort list over the
 * shared line list, and then sets the show-orders and show-quotes flags, each of which reloads and
 * re-sorts the lines. Subclasses supply the ledger list manager, the captions and the
 * user-preference properties that seed and persist the flags and the sort. When the form closes,
 * the sort and show-type choices are written back in one transaction, but only if they differ from
 * the stored preferences. The nested comparers sort by one key and break ties by order number.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Domain.General;
using System.ComponentModel;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Show for user to select the order or quote.
    /// </summary>
    public abstract class OrderLookUpModel : GenericDialogModel
    {
        /// <summary>
        /// The numeric values 0 to 4 serve as the sort-type ids in the view-by list and are
        /// compared with the stored DefaultSortType.
        /// </summary>
        public enum ViewByType
        {
            VIEWBY_NUMBER,
            VIEWBY_LEDGER,
            VIEWBY_DATE,
            VIEWBY_SHIPDATE,
            VIEWBY_AMOUNT
        }

        #region variables
        private GridViewInfo m_gridViewInfo;
        private SortableListItems m_viewByLst;
        /// <summary>
        /// Created lazily by LookupLines and also wrapped by the SortableListItems in m_viewByLst,
        /// so loading lines and sorting act on the same list.
        /// </summary>
        private IBasicList m_lines;
        private OrderQuoteUtil m_orderQuoteUtil;
        private bool m_showOrder;
        private bool m_showQuote;
        private int m_selectedIndex;
        #endregion

        #region Properties
        /// <summary>
        /// Title of the form.
        /// </summary>
        public abstract string FormTitle { get; }
        /// <summary>
        /// Order term
        /// </summary>
        public abstract string OrderTerm { get; }
        /// <summary>
        /// Quote term
        /// </summary>
        public abstract string QuoteTerm { get; }
        /// <summary>
        /// The header of the radio group will show.
        /// </summary>
        public abstract string ViewByTerm { get; }
        /// <summary>
        /// Get List Manager to get list info.
        /// </summary>
        protected abstract ListRecMgr ListRecManager { get; }
        /// <summary>
        /// Number of order.
        /// </summary>
        protected abstract string OrderNumberText { get; }
        /// <summary>
        /// Ledger term.
        /// </summary>
        protected abstract string LedgerText { get; }
        /// <summary>
        /// Show Order by User Preference.
        /// </summary>
        protected abstract bool ShowOrderByUserPreference { get; }
        /// <summary>
        /// Show Quote by User preference.
        /// </summary>
        protected abstract bool ShowQuoteByUserPreference { get; }
        /// <summary>
        /// Show type by User Preference.
        /// </summary>
        protected abstract short ShowTypeByUserPreference { get;set; }
        /// <summary>
        /// Default sort descending preference
        /// </summary>
        protected abstract bool DefaultSortDescending { get; set; }
        /// <summary>
        /// Default sort type
        /// </summary>
        protected abstract short DefaultSortType { get; set; }
        #endregion

        #region Event
        /// <summary>
        /// Show type changed event
        /// </summary>
        public event SimplyEventHandler ShowTypeChanged;

        #endregion
        public OrderLookUpModel(OrderQuoteUtil orderModel)
        {
            m_orderQuoteUtil = orderModel;
            // This must run before Initialize: it touches LookupLines, which creates m_lines, and
            // it sets ViewByList. LoadLookupLines calls m_lines.Clear() and ViewByList.SortData()
            // directly, so reversing the two calls would hit null references.
            this.ViewByList = CreateSortTypeList();
            // Both flags start false here, so Initialize's setters only reload lines for flags
            // that actually turn true.
            Initialize();
        }

        #region Public Properties
        /// <summary>
        /// Current order info
        /// </summary>
        public OrderQuoteUtil OrderQuoteUtilModel
        {
            get { return m_orderQuoteUtil; }
            set { m_orderQuoteUtil = value; }
        }
        /// <summary>
        /// Get Grid View
        /// </summary>
        public GridViewInfo OrderLookUpGridInfo
        {
            get
            {
                // The field is assigned before FillDefaultGridInfo runs, so that method's own
                // calls to this property return the new object instead of recursing.
                if (m_gridViewInfo == null)
                {
                    m_gridViewInfo = new GridViewInfo();
                    FillDefaultGridInfo();
                }
                return m_gridViewInfo;
            }
        }

        /// <summary>
        /// View by list
        /// </summary>
        public SortableListItems ViewByList
        {
            get { return m_viewByLst; }
            set { m_viewByLst = value; }
        }

        /// <summary>
        /// Show all the line items in this Order\Quote lookup looking.
        /// </summary>
        public IBasicList LookupLines
        {
            get
            {
                // Created on first read; the constructor's first read happens inside
                // CreateSortTypeList.
                if (m_lines == null)
                    m_lines = new BasicList<OrderLookupLine>();
                return m_lines;
            }
            set { m_lines = value; }
        }

        /// <summary>
        /// If the user want to see the Order.
        /// </summary>
        public bool ShowOrders
        {
            get { return m_showOrder; }
            set 
            {
                // Setting the flag to its current value does nothing, so no reload and no
                // ShowTypeChanged event occur.
                if (m_showOrder != value)
                {
                    // Turning orders off is refused while quotes are also off, which keeps at
                    // least one kind visible. The refused case only calls PostPropertySet with the
                    // unchanged field value.
                    if (value || this.ShowQuotes)
                    {
                        this.PrePropertySet("ShowOrders", this.ShowOrders, value);
                        try
                        {
                            m_showOrder = value;
                            // The flag is assigned first because LoadLookupLines filters on
                            // ShowOrders and ShowQuotes.
                            LoadLookupLines();
                            if (this.ShowTypeChanged != null)
                                this.ShowTypeChanged();
                        }
                        finally
                        {
                            this.PostPropertySet("ShowOrders", value);
                        }

                    }
                    else
                        this.PostPropertySet("ShowOrders", this.m_showOrder);
                }
            }
        }

        /// <summary>
        /// If the user want to see the Quote.
        /// </summary>
        public bool ShowQuotes
        {
            get { return m_showQuote; }
            set
            {
                if (m_showQuote != value)
                {
                    // Mirrors ShowOrders: quotes can be turned off only while orders are shown.
                    if (value || this.ShowOrders)
                    {
                        this.PrePropertySet("ShowQuotes", this.ShowQuotes, value);
                        try
                        {
                            m_showQuote = value;
                            LoadLookupLines();
                            if (this.ShowTypeChanged != null)
                                this.ShowTypeChanged();
                        }
                        finally
                        {
                            this.PostPropertySet("ShowQuotes", value);
                        }
                    }
                    else
                        this.PostPropertySet("ShowQuotes", this.m_showQuote);
                }
            }
        }

        /// <summary>
        /// If the Order Quote Util is for Quote.
        /// </summary>
        public bool QuoteOnly
        {
            // Reads the journal model through the stored helper, so the helper and its Model must
            // be set before the constructor runs Initialize.
            get { return m_orderQuoteUtil.Model.IsQuote; }
        }

        /// <summary>
        /// OK button should be enabled or disabled
        /// </summary>
        public override bool EnableOKButton
        {
            // False when no order or quote matched the current show flags, including right after a
            // reload that found none.
            get { return LookupLines.Count > 0; }
        }

        /// <summary>
        /// Selected index of Look up lines
        /// </summary>
        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            set { m_selectedIndex = value; }
        }

        /// <summary>
        /// Selected Order number
        /// </summary>
        public string SelectedNumber
        {
            get
            {
                // Returns an empty string when the index is negative or the list is empty;
                // otherwise it casts the selected row to OrderLookupLine.
                if (SelectedIndex >= 0 && LookupLines.Count > 0)
                    return ((OrderLookupLine)LookupLines[SelectedIndex]).OrderNumber;
                else
                    return "";
            }
        }

        /// <summary>
        /// DateText
        /// </summary>
        private string DateText
        {
            get { return SimplyLanguage.Instance.GetString("Containr", "CNTBATCHDATE");}
        }

        /// <summary>
        /// ShipDateText
        /// </summary>
        private string ShipDateText
        {
            get { return SimplyLanguage.Instance.GetString("Purorder", "POREPRDATE"); }
        }

        /// <summary>
        /// AmountText
        /// </summary>
        private string AmountText
        {
            get { return SimplyLanguage.Instance.GetString("Containr", "CNTAMOUNT"); }
        }

        /// <summary>
        /// Encodes the flags as the stored code: 0 for both, 1 for orders only, 2 for quotes only.
        /// For example, orders shown and quotes hidden with a stored value of 0 yields true. The
        /// case with neither flag set always counts as changed.
        /// </summary>
        private bool ShowTypePreferenceChanged
        {
            get
            {
                if (ShowOrders && ShowQuotes)
                    return ShowTypeByUserPreference != 0;
                else if (ShowOrders && !ShowQuotes)
                    return ShowTypeByUserPreference != 1;
                else if (!ShowOrders && ShowQuotes)
                    return ShowTypeByUserPreference != 2;
                else
                    return true;
            }
        }
        #endregion

        #region Public Methods
        public override void FormClosed()
        {
            base.FormClosed();
            // Runs after the base close, so the saved values are the final sort and show choices.
            SaveOptionsIfChanged();
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Create a sortable list items for view by.
        /// </summary>
        /// <returns></returns>
        protected SortableListItems CreateSortTypeList()
        {
            // The list wraps LookupLines, so sorting it reorders the rows the dialog shows.
            SortableListItems items = new SortableListItems(LookupLines);
            items.Descending = DefaultSortDescending;
            items.SortingType = DefaultSortType; 
            // Each entry pairs a caption and a ViewByType id with a comparer. Every comparer is
            // built with the Descending value read from preferences at this point.
            items.AddOneDataLine(OrderNumberText, (int)ViewByType.VIEWBY_NUMBER, new CompareByOrderNumber(items.Descending));
            items.AddOneDataLine(LedgerText, (int)ViewByType.VIEWBY_LEDGER, new CompareByName(items.Descending));
            items.AddOneDataLine(DateText, (int)ViewByType.VIEWBY_DATE, new CompareByDate(items.Descending));
            items.AddOneDataLine(ShipDateText, (int)ViewByType.VIEWBY_SHIPDATE, new CompareByShipDate(items.Descending));
            items.AddOneDataLine(AmountText, (int)ViewByType.VIEWBY_AMOUNT, new CompareByAmount(items.Descending));
            return items;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Initialize model.
        /// </summary>
        private void Initialize()
        {
            // Quote-only journals force quotes on regardless of preference. Setting ShowOrders to
            // false there is a no-op, because the field already starts false.
            if (QuoteOnly)
            {
                ShowOrders = false;
                ShowQuotes = true;
            }
            else
            {
                // Orders are set first. A stored code of 2 leaves orders false (no change), then
                // quotes turn true and trigger a reload. A code of 0 turns both on, so lines load
                // twice.
                ShowOrders = ShowOrderByUserPreference;
                ShowQuotes = ShowQuoteByUserPreference;
            }
            // Reloads once more, so the list is filled and sorted even when neither setter changed
            // anything.
            LoadLookupLines();
        }

        /// <summary>
        /// Fill default grid information.
        /// </summary>
        private void FillDefaultGridInfo()
        {
            OrderLookUpGridInfo.ColumnList.Add(CreateOrderNumberColumnInfo());
            OrderLookUpGridInfo.ColumnList.Add(CreateLedgerColumnInfo());
            OrderLookUpGridInfo.ColumnList.Add(CreateDateColumnInfo());
            OrderLookUpGridInfo.ColumnList.Add(CreateShipDateColumnInfo());
            OrderLookUpGridInfo.ColumnList.Add(CreateAmountColumnInfo());
            // Called after all five columns are added, so the default display order covers every
            // column.
            OrderLookUpGridInfo.SetDefaultDisplayOrder();
        }

        /// <summary>
        /// load lookup lines list.
        /// </summary>
        private void LoadLookupLines()
        {
            m_lines.Clear();
            // The ledger records are reloaded before lines are built, because each line resolves
            // its ledger name and currency through this manager.
            ListRecManager.ReloadRecords(); //need to reload the list Recs
            // An empty complete list is loaded from records; a non-empty one is refreshed only in
            // shared mode and is otherwise reused as is.
            if(OrderQuoteUtilModel.CompleteOrderQuoteList.Count==0)
                OrderQuoteUtilModel.LoadLstRecords(0);
            else if (SimplySystem.Instance.SharedMode == true)
                OrderQuoteUtilModel.RefreshOrderQuoteList();
            foreach (ActiveOrderQuote orderItem in OrderQuoteUtilModel.CompleteOrderQuoteList)
            {
                // Keeps orders when ShowOrders is set and quotes when ShowQuotes is set. If both
                // are false, no line is added.
                if ((ShowOrders && !orderItem.IsQuote) || (ShowQuotes && orderItem.IsQuote))
                {
                    OrderLookupLine line = new OrderLookupLine();
                    // The ledger record supplies the display name and the currency id used for the
                    // amount below.
                    APARListRec listrec = ListRecManager.GetRecById(orderItem.LedgerId) as APARListRec;
                    line.OrderNumber = orderItem.OrderNumber;
                    line.LedgerName = listrec.Name;
                    line.Date = orderItem.OrderDate;
                    line.ShipDate = orderItem.ShipDate;
                    // The total is wrapped as Money in the ledger's currency, which the amount
                    // column can then show with its currency symbol.
                    line.Amount = new Money(orderItem.Total, listrec.CurrncyId);
                    LookupLines.Add(line);
                }
            }
            // Applies the currently chosen view-by comparer to the freshly filled lines.
            ViewByList.SortData();
        }

        /// <summary>
        /// Create the order number column info.
        /// </summary>
        /// <returns></returns>
        private GridColumnInfo CreateOrderNumberColumnInfo()
        {
            // Each DataPropertyName string names the OrderLookupLine property the grid column
            // reads, so renaming a property requires updating the matching string here.
            return new TextGridColumnInfo()
            {
                DataPropertyName = "OrderNumber",
                ReadOnly = true,
                HeaderText = OrderNumberText,
                Width = 120,
            };
        }

        private GridColumnInfo CreateLedgerColumnInfo()
        {
            return new TextGridColumnInfo()
            {
                DataPropertyName = "LedgerName",
                ReadOnly = true,
                HeaderText = LedgerText,
                Width = 150,
            };
        }

        private GridColumnInfo CreateDateColumnInfo()
        {
            return new DateGridColumnInfo()
            {
                DataPropertyName = "Date",
                ReadOnly = true,
                HeaderText = DateText,
                Width = 90,
            };
        }

        private GridColumnInfo CreateShipDateColumnInfo()
        {
            return new DateGridColumnInfo()
            {
                DataPropertyName = "ShipDate",
                ReadOnly = true,
                HeaderText = ShipDateText,
                Width = 90,
            };
        }

        private GridColumnInfo CreateAmountColumnInfo()
        {
            return new MoneyGridColumnInfo()
            {
                DataPropertyName = "Amount",
                ReadOnly = true,
                ShowForeignSymbol = true,
                HeaderText = AmountText,
                Width = 90
            };
        }

        /// <summary>
        /// Skips the transaction when the sort type, the direction and the show-type code all match
        /// the stored preferences.
        /// </summary>
        private void SaveOptionsIfChanged()
        {
            if (ViewByList.SortingType == DefaultSortType &&
                ViewByList.Descending == DefaultSortDescending &&
                !ShowTypePreferenceChanged)
                return;
            // SaveOptions runs inside the transaction manager; afterwards the current user's
            // preferences are reloaded.
            SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(SaveOptions));
            SADataSync.ReloadSNUserPref(User.Instance.ID, false);
        }

        /// <summary>
        /// Copies the current sort and show flags into the preference properties and saves them.
        /// With neither flag set, the show-type code is left as it was. It returns true as the
        /// transaction's result.
        /// </summary>
        private bool SaveOptions()
        {
            DefaultSortType = (short)ViewByList.SortingType;
            DefaultSortDescending = ViewByList.Descending;
            if (ShowOrders && ShowQuotes)
                ShowTypeByUserPreference = 0;
            else if (ShowOrders && !ShowQuotes)
                ShowTypeByUserPreference = 1;
            else if (!ShowOrders && ShowQuotes)
                ShowTypeByUserPreference = 2;
            UserPreference.Instance.Save();
            return true;
        }
        #endregion

        #region Inner classes for compare
        /// <summary>
        /// The base comparer orders by order number only. The other comparers derive from it and
        /// fall back to its comparison on ties.
        /// </summary>
        protected class CompareByOrderNumber : ComparerBase
        {
            public CompareByOrderNumber(bool descending)
                : base(descending)
            { }

            /// <summary>
            /// Both arguments are cast to OrderLookupLine, so sorting any other item type throws
            /// InvalidCastException.
            /// </summary>
            protected override int CompareInAscending(object x, object y)
            {
                OrderLookupLine first = (OrderLookupLine)x;
                OrderLookupLine second = (OrderLookupLine)y;
                return CompareTwoEntryLines(first, second);
            }

            /// <summary>
            /// This is the extension point the derived comparers override; the ascending and
            /// descending handling stays in ComparerBase.
            /// </summary>
            protected virtual int CompareTwoEntryLines(OrderLookupLine first, OrderLookupLine second)
            {
                return CompareTwoStrings(first.OrderNumber, second.OrderNumber);
            }
        }

        protected class CompareByName : CompareByOrderNumber
        {
            public CompareByName(bool descending)
                : base(descending)
            { }

            /// <summary>
            /// Compares ledger names first. For example, two lines with equal names fall through to
            /// comparing their order numbers.
            /// </summary>
            protected override int CompareTwoEntryLines(OrderLookupLine first, OrderLookupLine second)
            {
                int result = CompareTwoStrings(first.LedgerName, second.LedgerName);
                if (result == 0)
                    return base.CompareTwoEntryLines(first, second);
                else
                    return result;
            }
        }

        /// <summary>
        /// Orders by order date, using order number as the tie-breaker.
        /// </summary>
        protected class CompareByDate : CompareByOrderNumber
        {
            public CompareByDate(bool descending)
                : base(descending)
            { }

            protected override int CompareTwoEntryLines(OrderLookupLine first, OrderLookupLine second)
            {
                int result = CompareTwoDates(first.Date, second.Date);
                if (result == 0)
                    return base.CompareTwoEntryLines(first, second);
                else
                    return result;
            }
        }

        /// <summary>
        /// Orders by ship date, using order number as the tie-breaker.
        /// </summary>
        protected class CompareByShipDate : CompareByOrderNumber
        {
            public CompareByShipDate(bool descending)
                : base(descending)
            { }

            protected override int CompareTwoEntryLines(OrderLookupLine first, OrderLookupLine second)
            {
                int result = CompareTwoDates(first.ShipDate, second.ShipDate);
                if (result == 0)
                    return base.CompareTwoEntryLines(first, second);
                else
                    return result;
            }
        }

        protected class CompareByAmount : CompareByOrderNumber
        {
            public CompareByAmount(bool descending)
                : base(descending)
            { }

            protected override int CompareTwoEntryLines(OrderLookupLine first, OrderLookupLine second)
            {
                // Compares only the numeric Amount of each Money value; lines with equal amounts
                // are then ordered by order number.
                int result = CompareTwoDoubles(first.Amount.Amount, second.Amount.Amount);
                if (result == 0)
                    return base.CompareTwoEntryLines(first, second);
                else
                    return result;
            }
        }
        #endregion
    }
}

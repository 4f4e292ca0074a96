namespace SimplySDK.Reports.RecurringTransactions
{
    using System.Collections;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Reports.RecurrTransReport;
    using SimplySDK.Reports.Support;

    /// <summary>
    /// This class encapsulates all the required classes to create recurring transactions report options.
    /// </summary>    
    public class RecurringTransactionsReportOptionsSDK 
        : SimplySDK.Reports.Support.ReportOptionsSDK
    {
        /// <summary>
        /// This member just encapsulates the functionality provided by the category classes.
        /// </summary>
        private SimplySDK.Reports.Support.ICategorySDK m_category;
        /// <summary>
        /// The RecurrTransReportOptions class is the models associated with the recurring transactions report.
        /// </summary>
        public RecurringTransactionsReportOptionsSDK()
        {
            // The recurring-transactions model is installed first, because
            // RecurrTransReportOptions casts the stored model back to this type.
            this.SetReportOptionsModel( new RecurrTransReportOptions() );
            m_category = new SelectCategorySDK();
        }

        private SimplySDK.Reports.Support.ICategorySDK Category
        { 
            get { return m_category; }
        }

        protected RecurrTransReportOptions RecurrTransReportOptions
        {
            get { return this.ReportOptions as RecurrTransReportOptions; }
        }

        /// <summary>
        /// Indicates if transactions without a due date should be included in the report output.
        /// </summary>
        /// <returns>
        /// True if so, false otherwise.
        /// </returns>
        public bool IncludeTransactionsWithNoDueDate
        {
            // This maps to the model flag IncRandTrans.
            get { return RecurrTransReportOptions.IncRandTrans; }
            set { RecurrTransReportOptions.IncRandTrans = value; }
        }

        /// <summary>
        /// Indicates if transactions should be grouped by type in the report.
        /// </summary>
        /// <returns>
        /// True if so, false otherwise.
        /// </returns>
        public bool GroupByTransactionType
        {
            get { return RecurrTransReportOptions.GroupByTransType; }
            set { RecurrTransReportOptions.GroupByTransType = value; }
        }

        /// <summary>
         /// Indicates if the report displays transactions that are on or before the date specified.
        /// </summary>
        /// <returns>
        /// True if so, false otherwise.
       /// </returns>
        public bool OnlyShowTransactionsDueOnOrBefore
        {
            get { return RecurrTransReportOptions.LimitByDate; }
            set { RecurrTransReportOptions.LimitByDate = value; }
        }

        /// <summary>
        /// The result is built from the model's selected recurring transactions in list order; an
        /// empty selection gives an empty array.
        /// </summary>
        private string[] GetSelectedList()
        {
            int i = 0;
            IBasicList list = RecurrTransReportOptions.SelectedRecurrTrans;
            string[] retVal = new string[list.Count];
            // Each element is cast to RcJournal, so any other item type in the list would throw
            // InvalidCastException.
            foreach( RcJournal item in list)
            {
                retVal[i] = item.DisplayString;
                i++;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the transaction type name at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the transaction type string to return.
        /// </param>
        /// <returns>
        /// The transaction type at the specified index.
        /// </returns>
        public string GetSelectedTransactionTypeAtNdx(int index)
        {
            string[] list = GetSelectedList();
            // Index is 1-based: index 1 returns the first selected entry, and 0 or a value past
            // the count throws IndexOutOfRangeException.
            return list[index - 1];
        }

        /// <summary>
        /// Returns a value indicating if the date for filtering is enabled.
        /// </summary>
        /// <returns>
        /// True if the date in which we should be filtering can be changed, false otherwise.
        /// </returns>
        public bool IsDateEnabled()
        {
            // The date can be edited only while the on-or-before limit is switched on, so this
            // just mirrors that flag.
            return OnlyShowTransactionsDueOnOrBefore;
        }

        /// <summary>
        /// Returns the current date that the filtering will occur on.
        /// </summary>
        /// <returns>
        /// A string containing the filter date.
        /// </returns>
        public string GetDate()
        {
            return RecurrTransReportOptions.ReportDate.AsAtDateUI.DateString;
        }

        /// <summary>
        /// Sets the date that the filtering will occur on.
        /// </summary>
        /// <param name="startDate">
        /// The text date.
        /// </param>
        public void SetDate(string startDate)
        {
            // The new as-at value is returned by ChangeDateString and assigned back; the parameter
            // holds the as-at date despite its name.
            RecurrTransReportOptions.ReportDate.AsAtDateUI = RecurrTransReportOptions.ReportDate.AsAtDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// A list of dates available for selecting as the filtering date.
        /// </summary>
        /// <returns>
        /// A string array containing the dates that can be selected to limit by.
        /// </returns>
        public string[] GetDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(RecurrTransReportOptions.ReportDate.AsAtDatesList.ToArray());
        }

        /// <summary>
        /// Selects a date for filtering from the list returned by GetDates.
        /// </summary>
        /// <param name="index">
        /// The index for the date to be selected in the string array returned by GetDates.
        /// </param>
        public void SelectDateAtNdx(int index)
        {
            BasicList<System.DateTime?> list = RecurrTransReportOptions.ReportDate.AsAtDatesList;
            // Index is 1-based over the list that GetDates returns: index 1 selects list[0].
            RecurrTransReportOptions.ReportDate.AsAtDateUI = RecurrTransReportOptions.ReportDate.AsAtDateUI.ChangeDate(list[index - 1]);
        }

        /// <summary>
        /// Checks to see if the OK button should be enabled.
        /// </summary>
        /// <returns>
        /// True if filtering date is valid and OK should be enabled.
        /// </returns>
        public bool IsOKEnabled()
        {
            return( RecurrTransReportOptions.EnableOKButton);
        }

        /// <summary>
        /// Selects and deselects all the transaction types in the list.
        /// </summary>
        public void ClickSelectAll()
        {
            Category.ClickSelectAll(RecurrTransReportOptions.RcTransCategory);
        }

        /// <summary>
        /// Checks to see if all the transaction types are selected.
        /// </summary>
        /// <returns>
        /// True if all the transaction types are selected, false otherwise.
        /// </returns>
        public bool AreAllTransactionTypesSelected()
        {
            return (Category.AreAllSelected(RecurrTransReportOptions.RcTransCategory));
        }

        /// <summary>
        /// Checks to see if any of the transaction types are selected.
        /// </summary>
        /// <returns>
        /// True if so, false otherwise.
        /// </returns>
        public bool AnyTransactionTypesAreSelected()
        {
            // This negates AreNoneSelected, so true means at least one transaction type is selected,
            // as the summary above states.
            return (!Category.AreNoneSelected(RecurrTransReportOptions.RcTransCategory));
        }

        /// <summary>
        /// Selects the transaction type at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the transaction type list to be selected.
        /// </param>
        /// <returns>
        /// True if the transaction type is selected, false if not.
        /// </returns>
        public bool SelectTransactionTypeByNdx(int index)
        {
            Category.SelectByNdx(RecurrTransReportOptions.RcTransCategory, index);
            return IsTransactionTypeSelected(index);
        }

        /// <summary>
        /// Sets the transaction type specified by the name.
        /// </summary>
        /// <param name="transactionTypeName">
        /// The name of the transaction type to be searched for.
        /// </param>
        /// <returns>
        /// True if the transaction type is found and selected, false otherwise.
        /// </returns>
        public bool SelectTransactionTypeByName(string transactionTypeName)
        {
            int index = 0;
            index = Category.SelectByName(RecurrTransReportOptions.RcTransCategory, transactionTypeName);
            // SelectByName returns a 0-based position, which is shifted by one for the 1-based
            // IsTransactionTypeSelected.
            return IsTransactionTypeSelected(index + 1);
        }

        /// <summary>
        /// Checks to see if the transaction type at the specified index is selected.
        /// </summary>
        /// <param name="index">
        /// The index of the item to test.
        /// </param>
        /// <returns>
        /// True if the transaction type at the specified index is selected, false otherwise.
        /// </returns>
        public bool IsTransactionTypeSelected(int index)
        {
            return (Category.IsSelected(RecurrTransReportOptions.RcTransCategory, index));
        }

        /// <summary>
        /// Selects those inded transaction types with indices in the index array.
        /// </summary>
        /// <param name="list">
        /// The array of indices to select.
        /// </param>
        public void SelectTransactionTypes( ArrayList list )
        {
            Category.Select( RecurrTransReportOptions.RcTransCategory, list );
        }
       
        public IBasicList SelectedTransactionTypes()
        {
            return Category.Selected(RecurrTransReportOptions.RcTransCategory);
        }
    }

    /// <summary>
    /// Supplies the recurring-transactions options wrapper to the shared report base.
    /// </summary>
    public class RecurringTransactionsReportSDK
        : SimplySDK.Reports.Support.ReportSDK
    {
        protected override SimplySDK.Reports.Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new RecurringTransactionsReportOptionsSDK();
        }
    }
}        

namespace SimplySDK.Reports.Payroll
{
    using System.Collections;
    using Simply.Domain.Reports.PayrollReports.DeductionExpenseReport;
    using SimplySDK.Reports.Support;
    using Sage.Simply.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Domain.Entities.Support;

    /// <summary>
    /// This class encapsulates all the required classes to create deductions and expenses report options.
    /// </summary>    
    public class DeductionsAndExpensesReportOptionsSDK 
        : SimplySDK.Reports.Support.ReportOptionsSDK
    {
        /// <summary>
        /// This member just encapsulates the functionality provided by the category classes.
        /// </summary>
        private SimplySDK.Reports.Support.ICategorySDK m_category;
        /// <summary>
        /// The DeductionsAndExpensesReportOptions class is the models associated with the deductions and expenses report.
        /// </summary>
        public DeductionsAndExpensesReportOptionsSDK()
        {
            // The deductions and expenses model must be set before any accessor runs, because
            // DeductionsExpensesReportOptions casts it back to DedExpReportOptionsModel.
            this.SetReportOptionsModel( new DedExpReportOptionsModel() );
            m_category = new SelectCategorySDK();
        }

        private SimplySDK.Reports.Support.ICategorySDK Category
        { 
            get { return m_category; }
        }

        protected DedExpReportOptionsModel DeductionsExpensesReportOptions
        {
            // The cast gives null if the base holds another model type.
            get { return this.ReportOptions as DedExpReportOptionsModel; }
        }

        /// <summary>
        /// Selects the summary radio button to indicate the report is a summary report.
        /// </summary>
        /// <returns>
        /// Indicates if the summary report was selected.
        /// </returns>
        public bool SelectSummary()
        {
            // The selection is read back from the model afterwards, not assumed.
            DeductionsExpensesReportOptions.IsSummary = true;
            return IsSummarySelected();
        }

        /// <summary>
        /// Checks of the summary radio button is selected.
        /// </summary>
        /// <returns>
        /// True if the summary radio button is selected, false otherwise.
        /// </returns>
        /// <remarks>
        /// If the report is to appear as a summary report, this
        /// method will return true.
        /// </remarks>
        public bool IsSummarySelected()
        {
            return DeductionsExpensesReportOptions.IsSummary;
        }

        /// <summary>
        /// Selects the detail option.
        /// </summary>
        public bool SelectDetail()
        {
            DeductionsExpensesReportOptions.IsSummary = false;
            return IsDetailSelected();
        }

        /// <summary>
        /// Checks to see if the detail option is select.
        /// </summary>
        /// <returns>
        /// True if the detailed option (not summary) is selected, false otherwise.
        /// </returns>
        public bool IsDetailSelected()
        {
            return !DeductionsExpensesReportOptions.IsSummary;
        }

        /// <summary>
        /// Returns the start date.
        /// </summary>
        /// <returns>
        /// The text starting date.
        /// </returns>
        public string GetStartDate()
        {
            return DeductionsExpensesReportOptions.DateRange.StartDateUI.DateString;
        }

        /// <summary>
        /// Returns the end date.
        /// </summary>
        /// <returns>
        /// The text ending date.
        /// </returns>
        public string GetFinishDate()
        {
            return DeductionsExpensesReportOptions.DateRange.EndDateUI.DateString;
        }

        /// <summary>
        /// Returns the list of available start dates.
        /// </summary>
        /// <returns>
        /// An array of strings containing the start dates for the report.
        /// </returns>
        public string[] GetStartDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(DeductionsExpensesReportOptions.DateRange.StartDatesList.ToArray());
        }

        /// <summary>
        /// Returns the list of available finish dates for the report.
        /// </summary>
        /// <returns>
        /// An array of strings containing the finish dates.
        /// </returns>
        public string[] GetFinishDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(DeductionsExpensesReportOptions.DateRange.EndDatesList.ToArray());
        }

        /// <summary>
        /// Sets the start date specified by the string parameter.
        /// </summary>
        /// <param name="startDate">
        /// The string start date.
        /// </param>
        public void SetStartDate(string startDate)
        {
            // The changed date value is returned by ChangeDateString and must be assigned back to
            // take effect.
            DeductionsExpensesReportOptions.DateRange.StartDateUI = DeductionsExpensesReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Sets the finish date upon which this report is filtered.
        /// </summary>
        /// <param name="startDate">
        /// The text finish date.
        /// </param>
        public void SetFinishDate(string startDate)
        {
            // The parameter named startDate here carries the finish date.
            DeductionsExpensesReportOptions.DateRange.EndDateUI = DeductionsExpensesReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Selects the start date from the available list of start dates (GetStartDates) at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the start date to be selected in the GetStartDates.
        /// </param>
        public void SelectStartDateAtNdx(int index)
        {
            BasicList<System.DateTime?> list = DeductionsExpensesReportOptions.DateRange.StartDatesList;
            // Index is 1-based: index 1 takes list[0] of GetStartDates; 0 falls outside the list.
            DeductionsExpensesReportOptions.DateRange.StartDateUI = DeductionsExpensesReportOptions.DateRange.StartDateUI.ChangeDate(list[index-1]);
        }

        /// <summary>
        /// Selects the finish date at the specified index in the list defined by GetFinishDates.
        /// </summary>
        /// <param name="index">
        /// The index indicating which finish date is to be selected.
        /// </param>        
        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<System.DateTime?> list = DeductionsExpensesReportOptions.DateRange.EndDatesList;
            // Index is 1-based in the same way for the finish dates.
            DeductionsExpensesReportOptions.DateRange.EndDateUI = DeductionsExpensesReportOptions.DateRange.EndDateUI.ChangeDate(list[index-1]);

        }

        /// <summary>
        /// Checks to see if the start and finish dates are valid.
        /// </summary>
        /// <returns>
        /// True if start and finish dates are valid.
        /// </returns>
        public bool IsOKEnabled()
        {
            return( DeductionsExpensesReportOptions.EnableOKButton);
        }

        /// <summary>
        /// Checks to see if all the deductions and expenses are selected.
        /// </summary>
        /// <returns>
        /// True if all the deds are selected, false otherwise.
        /// </returns>
        public bool AreAllDedExpSelected()
        {
            return (Category.AreAllSelected(DeductionsExpensesReportOptions.DedExpCategory));
        }

        public bool AnyDedExpAreSelected()
        {
            // This negates AreNoneSelected, so true means at least one deduction or expense is selected.
            return (!Category.AreNoneSelected(DeductionsExpensesReportOptions.DedExpCategory));
        }

        /// <summary>
        /// Selects and deselects all the deductions and expenses in the list.
        /// </summary>
        public void ClickSelectAllDedExp()
        {
            // This acts as a toggle: a second call reverses the first.
            Category.ClickSelectAll(DeductionsExpensesReportOptions.DedExpCategory);
        }

        /// <summary>
        /// Selects those deds with indices in the index array.
        /// </summary>
        /// <param name="list">
        /// The array of indices to select.
        /// </param>
        public void SelectDedExp(ArrayList list)
        {
            Category.Select(DeductionsExpensesReportOptions.DedExpCategory, list);
        }

        /// <summary>
        /// Checks to see if the payroll ded at the specified index is selected.
        /// </summary>
        /// <param name="index">
        /// The index of the item to test.
        /// </param>
        /// <returns>
        /// True if the payroll ded at the specified index is selected, false otherwise.
        /// </returns>
        public bool IsDedExpSelected(int index)
        {
            return (Category.IsSelected(DeductionsExpensesReportOptions.DedExpCategory, index));
        }

        public IBasicList SelectedDedExp()
        {
            return Category.Selected(DeductionsExpensesReportOptions.DedExpCategory);
        }

        /// <summary>
        /// Selects the ded at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the payroll ded list to be selected.
        /// </param>
        /// <returns>
        /// True if the ded is selected, false if not.
        /// </returns>
        public bool SelectDedExpByNdx(int index)
        {
            Category.SelectByNdx(DeductionsExpensesReportOptions.DedExpCategory, index);
            // The check reuses the same index passed to SelectByNdx, so both must share one
            // indexing convention.
            return IsDedExpSelected(index);
        }

        /// <summary>
        /// Sets the ded specified by the name.
        /// </summary>
        /// <param name="deName">
        /// The name of the ded to be searched for.
        /// </param>
        /// <returns>
        /// True if the ded is found and selected, false otherwise.
        /// </returns>
        public bool SelectDedExpByName(string deName)
        {
            int index = 0;
            index = Category.SelectByName(DeductionsExpensesReportOptions.DedExpCategory, deName);
            // The 0-based position from SelectByName is shifted by one to the 1-based index used
            // by IsDedExpSelected.
            return IsDedExpSelected(index + 1);
        }
    }

    /// <summary>
    /// Supplies the deductions and expenses options wrapper to the shared report base.
    /// </summary>
    public class DeductionsAndExpensesReportSDK
        : SimplySDK.Reports.Support.ReportSDK
    {
        protected override SimplySDK.Reports.Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new DeductionsAndExpensesReportOptionsSDK();
        }
    }
}        

namespace SimplySDK.Reports.Payroll
{
    using System.Collections;
    using Simply.Domain.Reports.PayrollReports.RemittanceReports;
    using SimplySDK.Reports.Support;
    using Sage.Simply.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Domain.Entities.Support;

    /// <summary>
    /// This class encapsulates all the required classes to create payroll remittance report options.
    /// </summary>    
    public class RemittanceReportOptionsSDK 
        : SimplySDK.Reports.Support.ReportOptionsSDK
    {
        /// <summary>
        /// This member just encapsulates the functionality provided by the category classes.
        /// </summary>
        private SimplySDK.Reports.Support.ICategorySDK m_category;
        /// <summary>
        /// The RemittanceReportOptions class is the models associated with the remittance report.
        /// </summary>
        public RemittanceReportOptionsSDK()
        {
            // The options model is installed first so that every accessor below, which reads it
            // back through ReportOptions, finds a RemittanceReportOptionsModel rather than null.
            this.SetReportOptionsModel( new RemittanceReportOptionsModel() );
            m_category = new SelectCategorySDK();
        }

        private SimplySDK.Reports.Support.ICategorySDK Category
        { 
            get { return m_category; }
        }

        protected RemittanceReportOptionsModel RemittanceReportOptions
        {
            // The "as" cast yields null if the base holds a model of another type, so every member
            // here assumes the constructor's model has not been replaced.
            get { return this.ReportOptions as RemittanceReportOptionsModel; }
        }

        /// <summary>
        /// Selects the summary radio button to indicate the report is a summary report.
        /// </summary>
        /// <returns>
        /// Indicates if the summary report was selected.
        /// </returns>
        public bool SelectSummary()
        {
            RemittanceReportOptions.IsSummary = true;
            // The result is read back from the model rather than assumed, so a caller can see
            // whether the model accepted the change.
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
            return RemittanceReportOptions.IsSummary;
        }

        /// <summary>
        /// Selects the detail option.
        /// </summary>
        public bool SelectDetail()
        {
            RemittanceReportOptions.IsSummary = false;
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
            // Summary and detail are two states of one flag, so detail is exactly the negation of
            // IsSummary and there is no third state.
            return !RemittanceReportOptions.IsSummary;
        }

        /// <summary>
        /// Returns the start date.
        /// </summary>
        /// <returns>
        /// The text starting date.
        /// </returns>
        public string GetStartDate()
        {
            return RemittanceReportOptions.DateRange.StartDateUI.DateString;
        }

        /// <summary>
        /// Returns the end date.
        /// </summary>
        /// <returns>
        /// The text ending date.
        /// </returns>
        public string GetFinishDate()
        {
            return RemittanceReportOptions.DateRange.EndDateUI.DateString;
        }

        /// <summary>
        /// Returns the list of available start dates.
        /// </summary>
        /// <returns>
        /// An array of strings containing the start dates for the report.
        /// </returns>
        public string[] GetStartDates()
        {
            // The available start dates are passed through the shared date helper so callers get
            // strings in the same form as GetStartDate.
            return SimplySDK.Reports.Support.Helpers.GetDates(RemittanceReportOptions.DateRange.StartDatesList.ToArray());
        }

        /// <summary>
        /// Returns the list of available finish dates for the report.
        /// </summary>
        /// <returns>
        /// An array of strings containing the finish dates.
        /// </returns>
        public string[] GetFinishDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(RemittanceReportOptions.DateRange.EndDatesList.ToArray());
        }

        /// <summary>
        /// Sets the start date specified by the string parameter.
        /// </summary>
        /// <param name="startDate">
        /// The string start date.
        /// </param>
        public void SetStartDate(string startDate)
        {
            // ChangeDateString returns a new date value that is assigned back; without the
            // assignment the model would keep the old start date.
            RemittanceReportOptions.DateRange.StartDateUI = RemittanceReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Sets the finish date upon which this report is filtered.
        /// </summary>
        /// <param name="startDate">
        /// The text finish date.
        /// </param>
        public void SetFinishDate(string startDate)
        {
            // Despite the parameter name, this string sets the finish date.
            RemittanceReportOptions.DateRange.EndDateUI = RemittanceReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Selects the start date from the available list of start dates (GetStartDates) at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the start date to be selected in the GetStartDates.
        /// </param>
        public void SelectStartDateAtNdx(int index)
        {
            BasicList<System.DateTime?> list = RemittanceReportOptions.DateRange.StartDatesList;
            // Indexes are 1-based here: index 1 picks the first entry returned by GetStartDates,
            // and index 0 or a value past the list length falls outside the list.
            RemittanceReportOptions.DateRange.StartDateUI = RemittanceReportOptions.DateRange.StartDateUI.ChangeDate(list[index-1]);
        }

        /// <summary>
        /// Selects the finish date at the specified index in the list defined by GetFinishDates.
        /// </summary>
        /// <param name="index">
        /// The index indicating which finish date is to be selected.
        /// </param>        
        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<System.DateTime?> list = RemittanceReportOptions.DateRange.EndDatesList;
            // Same 1-based rule as the start date: index 1 selects list[0] of the finish dates.
            RemittanceReportOptions.DateRange.EndDateUI = RemittanceReportOptions.DateRange.EndDateUI.ChangeDate(list[index-1]);
        }

        /// <summary>
        /// Checks to see if the start and finish dates are valid.
        /// </summary>
        /// <returns>
        /// True if start and finish dates are valid.
        /// </returns>
        public bool IsOKEnabled()
        {
            // Whether OK is enabled is decided by the model, so this reflects the model's own
            // validity rules for the current date range.
            return( RemittanceReportOptions.EnableOKButton);
        }

        /// <summary>
        /// Checks to see if all the payroll authorities are selected.
        /// </summary>
        /// <returns>
        /// True if all the authorities are selected, false otherwise.
        /// </returns>
        public bool AreAllAuthoritiesSelected()
        {
            return (Category.AreAllSelected(RemittanceReportOptions.PayrollAuthorityCategory));
        }

        public bool AnyAuthoritiesAreSelected()
        {
            return (!Category.AreNoneSelected(RemittanceReportOptions.PayrollAuthorityCategory));
        }

        /// <summary>
        /// Selects and deselects all the authorities in the list.
        /// </summary>
        public void ClickSelectAllAuthorities()
        {
            // This acts like clicking the select-all control, so calling it twice returns the list
            // to its earlier state.
            Category.ClickSelectAll(RemittanceReportOptions.PayrollAuthorityCategory);
        }

        /// <summary>
        /// Selects those authorities with indices in the index array.
        /// </summary>
        /// <param name="list">
        /// The array of indices to select.
        /// </param>
        public void SelectAuthorities(ArrayList list)
        {
            // The list holds item indices; their base follows the category helper's convention.
            Category.Select(RemittanceReportOptions.PayrollAuthorityCategory, list);
        }

        /// <summary>
        /// Checks to see if the payroll authority at the specified index is selected.
        /// </summary>
        /// <param name="index">
        /// The index of the item to test.
        /// </param>
        /// <returns>
        /// True if the payroll authority at the specified index is selected, false otherwise.
        /// </returns>
        public bool IsAuthoritySelected(int index)
        {
            return (Category.IsSelected(RemittanceReportOptions.PayrollAuthorityCategory, index));
        }

        public IBasicList SelectedAuthorities()
        {
            return Category.Selected(RemittanceReportOptions.PayrollAuthorityCategory);
        }

        /// <summary>
        /// Selects the authority at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the payroll authority list to be selected.
        /// </param>
        /// <returns>
        /// True if the authority is selected, false if not.
        /// </returns>
        public bool SelectAuthorityByNdx(int index)
        {
            Category.SelectByNdx(RemittanceReportOptions.PayrollAuthorityCategory, index);
            // The check uses the same index that was passed to SelectByNdx, so both calls must
            // share one indexing convention.
            return IsAuthoritySelected(index);
        }

        /// <summary>
        /// Sets the authority specified by the name.
        /// </summary>
        /// <param name="authorityName">
        /// The name of the payroll authority to te searched for.
        /// </param>
        /// <returns>
        /// True if the authority is found and selected, false otherwise.
        /// </returns>
        public bool SelectAuthorityByName(string authorityName)
        {
            int index = 0;
            // SelectByName returns a 0-based position, which is shifted by one below because
            // IsAuthoritySelected takes a 1-based index; a name at position 0 is checked as index
            // 1.
            index = Category.SelectByName(RemittanceReportOptions.PayrollAuthorityCategory, authorityName);
            return IsAuthoritySelected(index + 1);
        }

        public string PayrollAuthoritiesInactiveString
        {
            // The inactive-item text comes from the shared category helper rather than the model.
            get { return Category.ItemInactive(RemittanceReportOptions.PayrollAuthorityCategory); }
        }

        /// <summary>
        /// Indicates if the inactive authorities should be included when performing the filter functions.
        /// </summary>
        /// <returns>
        /// True if inactives should be included, false otherwise.
        /// </returns>
        public bool IncludeInactivePayrollAuthorities
        {
            get { return RemittanceReportOptions.PayrollAuthorityCategory.IncludeInactive; }
            set { RemittanceReportOptions.PayrollAuthorityCategory.IncludeInactive = value; }
        }
    }
}        

namespace SimplySDK.Reports.Payroll
{
    using System.Collections;
    using Simply.Domain.General;
    using Simply.Domain.Reports.PayrollReports.EmployeeReports;
    using SimplySDK.Reports.Support;
    using Sage.Simply.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Domain.Reports.Support;
    using Sage.Simply.Domain.Entities.Support;

    /// <summary>
    /// This class encapsulates all the required classes to print an employee report.
    /// </summary>
    public class EmployeeReportSDK
        : SimplySDK.Reports.Support.ReportSDK
    {
        /// <summary>
        /// The report base calls this factory to get the options wrapper that matches the employee
        /// report.
        /// </summary>
        protected override SimplySDK.Reports.Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new EmployeeReportOptionsSDK();
        }
    }

    /// <summary>
    /// This class is responsible for handling the options that are used to filter an employee report.
    /// </summary>    
    public class EmployeeReportOptionsSDK 
        : SimplySDK.Reports.Support.ReportOptionsSDK
    {
        /// <summary>
        /// This member just encapsulates the functionality provided by the category classes.
        /// </summary>
        private SimplySDK.Reports.Support.ICategorySDK m_category;
        /// <summary>
        /// The EmployeeReportOptions class is the models associated with the employee report.
        /// </summary>
        public EmployeeReportOptionsSDK()
        {
            // The employee options model is installed before the category helper so that the
            // EmployeeReportOptions accessor below always finds this model type.
            this.SetReportOptionsModel(new EmployeeReportOptions());
            m_category = new SelectCategorySDK();
        }

        private SimplySDK.Reports.Support.ICategorySDK Category
        {
            get { return m_category; }
        }

        /// <summary>
        /// Returns the options class associated with the employee report.
        /// </summary>
        protected EmployeeReportOptions EmployeeReportOptions
        {
            // The "as" cast returns null if the stored model is not EmployeeReportOptions, so
            // every member relies on the constructor's model.
            get { return this.ReportOptions as EmployeeReportOptions; }
        }

        /// <summary>
        /// Selects the summary radio button to indicate the report is a summary report.
        /// </summary>
        /// <returns>
        /// Indicates if the summary report was selected.
        /// </returns>
        public bool SelectSummary()
        {
            EmployeeReportOptions.IsSummary = true;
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
            return EmployeeReportOptions.IsSummary;
        }

        /// <summary>
        /// Selects the detail option.
        /// </summary>
        public bool SelectDetail()
        {
            EmployeeReportOptions.IsSummary = false;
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
            return !EmployeeReportOptions.IsSummary;
        }

        /// <summary>
        /// Returns the name of the currently selected job category.
        /// </summary>
        /// <returns>
        /// A string containing the name of the currently selected job category.
        /// </returns>
        public string GetJobCategory()
        {
            // The current job category is stored only as an ID, so its display name is found by
            // scanning the list for a matching ID.
            ListItemCollection itemCollection = EmployeeReportOptions.GetJobCategoryList();
            foreach(IListItem item in itemCollection.ListCollection)
            {
                if(item.ID == EmployeeReportOptions.JobCategoryID)
                    return item.DisplayString;
            }
            // An empty string means no entry in the list has the stored ID.
            return "";
        }

        /// <summary>
        /// Returns the job category at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the job category string to return.
        /// </param>
        /// <returns>
        /// The job category at the specified index.
        /// </returns>
        public string GetJobCategoryAtNdx(int index)
        {
            int i = 0;
            ListItemCollection itemCollection = EmployeeReportOptions.GetJobCategoryList();
            foreach (IListItem item in itemCollection.ListCollection)
            {
                // Index is 1-based: index 1 returns the first job category; 0, a negative value or
                // one past the end returns an empty string.
                if (i == index-1)
                    return item.DisplayString;
                ++i;
            }
            return "";
        }

        /// <summary>
        /// Selects the job category with the specified name in the list of job categories.
        /// </summary>
        /// <param name="jobCat">The name of the job category to be selected.</param>
        public string SelectJobCategory(string jobCat)
        {
            ListItemCollection itemCollection = EmployeeReportOptions.GetJobCategoryList();
            IListItem item = itemCollection.FindItemByDisplayString(jobCat);
            // An unknown name leaves the current job category unchanged, and the returned name
            // then shows the earlier selection rather than the requested one.
            if(item != null)
                EmployeeReportOptions.JobCategoryID = item.ID;
            return GetJobCategory();
        }

        /// <summary>
        /// Selects the options button for this year if the summary
        /// option is selected.
        /// </summary>
        /// <returns>
        /// True is returned if this year is selected, false otherwise.
        /// </returns>
        public bool SelectThisYear()
        {
            // This year and last year apply only to the summary report; in detail mode the flag is
            // left as it is and the current state is returned.
            if(IsSummarySelected())
            {
                EmployeeReportOptions.IsThisYear = true;
            }
            return IsThisYearSelected();
        }

        /// <summary>
        /// Checks to see if the this year radio button is selected.
        /// </summary>
        /// <returns>
        /// True is returned if the this year radio button is selected, false otherwise.
        /// </returns>
        public bool IsThisYearSelected()
        {
            return EmployeeReportOptions.IsThisYear;
        }

        /// <summary>
        /// Selects the last year radio button
        /// </summary>
        /// <returns>
        /// True is returned if the last year radio button is selected, false otherwise.
        /// </returns>
        public bool SelectLastYear()
        {
            // Same summary-only rule as SelectThisYear: in detail mode nothing changes.
            if (IsSummarySelected())
            {
                EmployeeReportOptions.IsThisYear = false;
            }
            return IsLastYearSelected();
        }

        /// <returns>
        /// True is returned if the last year radio button is selected, false otherwise.
        /// </returns>
        public bool IsLastYearSelected()
        {
            // Last year is simply the negation of IsThisYear, so it reads as true whenever this
            // year is off, even in detail mode.
            return EmployeeReportOptions.IsThisYear == false;
        }

        /// <summary>
        /// Gets or sets if the Show Only In Use option should be selected.
        /// </summary>
        public bool ShowOnly
        {
            get { return EmployeeReportOptions.ShowOnlyInUse; }
            set { EmployeeReportOptions.ShowOnlyInUse = value; }
        }

        /// <summary>
        /// Returns the start date.
        /// </summary>
        /// <returns>
        /// The text starting date.
        /// </returns>
        public string GetStartDate()
        {
            return EmployeeReportOptions.DateRange.StartDateUI.DateString;
        }

        /// <summary>
        /// Returns the end date.
        /// </summary>
        /// <returns>
        /// The text ending date.
        /// </returns>
        public string GetFinishDate()
        {
            return EmployeeReportOptions.DateRange.EndDateUI.DateString;
        }

        /// <summary>
        /// Returns the list of available start dates.
        /// </summary>
        /// <returns>
        /// An array of strings containing the start dates for the report.
        /// </returns>
        public string[] GetStartDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(EmployeeReportOptions.DateRange.StartDatesList.ToArray());
        }

        /// <summary>
        /// Returns the list of available finish dates for the report.
        /// </summary>
        /// <returns>
        /// An array of strings containing the finish dates.
        /// </returns>
        public string[] GetFinishDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(EmployeeReportOptions.DateRange.EndDatesList.ToArray());
        }

        /// <summary>
        /// Sets the start date specified by the string parameter.
        /// </summary>
        /// <param name="startDate">
        /// The string start date.
        /// </param>
        public void SetStartDate(string startDate)
        {
            // Dates can be changed only in detail mode; in summary mode the call is silently
            // ignored and returns nothing to show it.
            if (IsDetailSelected())
                EmployeeReportOptions.DateRange.StartDateUI = EmployeeReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Sets the finish date upon which this report is filtered.
        /// </summary>
        /// <param name="startDate">
        /// The text finish date.
        /// </param>
        public void SetFinishDate(string startDate)
        {
            // Finish date follows the same detail-only rule, and the parameter holds the finish
            // date despite its name.
            if (IsDetailSelected())
                EmployeeReportOptions.DateRange.EndDateUI = EmployeeReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Selects the start date from the available list of start dates (GetStartDates) at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the start date to be selected in the GetStartDates.
        /// </param>
        public void SelectStartDateAtNdx(int index)
        {
            if (IsDetailSelected())
            {
                BasicList<System.DateTime?> list = EmployeeReportOptions.DateRange.StartDatesList;
                // Index is 1-based, so index 1 selects list[0]; this is applied only when detail
                // is selected.
                EmployeeReportOptions.DateRange.StartDateUI = EmployeeReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
            }
        }

        /// <summary>
        /// Selects the finish date at the specified index in the list defined by GetFinishDates.
        /// </summary>
        /// <param name="index">
        /// The index indicating which finish date is to be selected.
        /// </param>        
        public void SelectFinishDateAtNdx(int index)
        {
            if (IsDetailSelected())
            {
                BasicList<System.DateTime?> list = EmployeeReportOptions.DateRange.EndDatesList;
                // Same 1-based, detail-only rule as the start date.
                EmployeeReportOptions.DateRange.EndDateUI = EmployeeReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);
            }
        }

        /// <summary>
        /// Returns the string indicating the current selected as at date information.
        /// </summary>
        /// <returns>
        /// A string containing the currently selectef as at value.
        /// </returns>
        public string GetSelectedAsAtText()
        {
            // The As At choice is held as a date-range ID; its display text is found by matching
            // that ID in a freshly built list.
            int selectedID = EmployeeReportOptions.DateRange.CommonLanguage.DateRangeID;

            ListItemCollection collection = EmployeeReportOptions.DateRange.CommonLanguage.CreateCommonLanguageList();
            IBasicList list = collection.ListCollection;
            foreach (IListItem item in list)
            {
                if (item.ID == selectedID)
                    return item.DisplayString;
            }
            // An empty string means the stored ID matches no entry in the list.
            return "";
        }

        /// <summary>
        /// Selects that as at value identified by the given text name.
        /// </summary>
        /// <param name="name">
        ///  The text name of the As At option value (i.e. Today, Yesterday)
        /// </param>
        public void SelectAsAtByName( string name)
        {
            // Like the dates, the As At choice can be changed only in detail mode.
            if (IsDetailSelected())
            {
                // If no display string matches the name, the ID stays 0 and is still written to
                // the model.
                int findID = 0;
                ListItemCollection collection = EmployeeReportOptions.DateRange.CommonLanguage.CreateCommonLanguageList();
                IBasicList list = collection.ListCollection;
                foreach (IListItem item in list)
                {
                    // The match is exact and case-sensitive, because it uses string equality.
                    if (item.DisplayString == name)
                    {
                        findID = item.ID;
                        break;
                    }
                }
                EmployeeReportOptions.DateRange.CommonLanguage.DateRangeID = findID;
            }
        }

        /// <summary>
        /// Checks to see if the OK button should be enabled.
        /// </summary>
        /// <returns>
        /// True if start and finish dates are valid.
        /// </returns>
        public bool IsOKEnabled()
        {
            return( EmployeeReportOptions.EnableOKButton);
        }

        /// <summary>
        /// Checks to see if all the employees are selected.
        /// </summary>
        /// <returns>
        /// True if all the employees are selected, false otherwise.
        /// </returns>
        public bool AreAllEmployeesSelected()
        {
            return (Category.AreAllSelected(EmployeeReportOptions.EmployeeSelect));
        }

        /// <summary>
        /// This returns the negation of AreNoneSelected, so true means at least one employee is selected.
        /// </summary>
        public bool AnyEmployeesAreSelected()
        {
            return (!Category.AreNoneSelected(EmployeeReportOptions.EmployeeSelect));
        }

        /// <summary>
        /// Selects and deselects all the employees in the list.
        /// </summary>
        public void ClickSelectAllEmployees()
        {
            // This toggles the whole list the way a select-all click would, so a repeated call
            // undoes the first.
            Category.ClickSelectAll(EmployeeReportOptions.EmployeeSelect);
        }

        /// <summary>
        /// Selects those employees with indices in the index array.
        /// </summary>
        /// <param name="list">
        /// The array of indices to select.
        /// </param>
        public void SelectEmployees( ArrayList list )
        {
            Category.Select( EmployeeReportOptions.EmployeeSelect, list );
        }

        /// <summary>
        /// Checks to see if the employee at the specified index is selected.
        /// </summary>
        /// <param name="index">
        /// The index of the item to test.
        /// </param>
        /// <returns>
        /// True if the employee at the specified index is selected, false otherwise.
        /// </returns>
        public bool IsEmployeeSelected(int index)
        {
            return (Category.IsSelected(EmployeeReportOptions.EmployeeSelect, index));
        }

        public bool IsEmployeeSelectedByName(string name)
        {
            // The match rules for names are those of the category helper.
            return (Category.IsSelectedByName(EmployeeReportOptions.EmployeeSelect, name));
        }

        public IBasicList SelectedEmployees()
        {
            return Category.Selected(EmployeeReportOptions.EmployeeSelect);
        }

        /// <summary>
        /// Selects the employee at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the employee list to be selected.
        /// </param>
        /// <returns>
        /// True if the employee is selected, false if not.
        /// </returns>
        public bool SelectEmployeeByNdx(int index)
        {
            Category.SelectByNdx(EmployeeReportOptions.EmployeeSelect, index);
            return IsEmployeeSelected(index);
        }

        /// <summary>
        /// Sets the employee specified by the name.
        /// </summary>
        /// <param name="employeeName">
        /// The name of the employee to be searched for.
        /// </param>
        /// <returns>
        /// True if the employee is found and selected, false otherwise.
        /// </returns>
        public bool SelectEmployeeByName(string employeeName)
        {
            int index = Category.SelectByName(EmployeeReportOptions.EmployeeSelect, employeeName);
            // SelectByName gives a 0-based position, which is turned into the 1-based index that
            // IsEmployeeSelected expects.
            return IsEmployeeSelected(index + 1);
        }

        public string EmployeeInactiveString
        {
            get { return Category.ItemInactive(EmployeeReportOptions.EmployeeSelect); }
        }

        /// <summary>
        /// Indicates if the inactive employees should be included when performing the filter functions.
        /// </summary>
        /// <returns>
        /// True if inactives should be included, false otherwise.
        /// </returns>
        public bool IncludeInactiveEmployees
        {
            get { return EmployeeReportOptions.EmployeeSelect.IncludeInactive; }
            // Changing this decides whether inactive employees appear in the list that the index
            // and name selectors work on.
            set { EmployeeReportOptions.EmployeeSelect.IncludeInactive = value; }
        }
    }
}        

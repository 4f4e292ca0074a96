using System;
using System.Collections;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain;
using Simply.Domain.Utility;

using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Domain.Reports.Support;

using SimplySDK.Reports.Support;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

				
namespace SimplySDK.Reports.TimeBilling.TBReports.Payroll
{
	///<summary>
	///Provides access to the Payroll Incomes Report Options.
	///</summary>
	/// <seealso cref="TBPayrollIncOptions"/>
	/// <seealso cref="TBPayrollIncReportSDK"/>
	public class TBPayrollIncReportOptionsSDK :  ReportOptionsSDK
	{
		private ICategorySDK m_category;

		public TBPayrollIncReportOptionsSDK()
		{
			// The options model must be set before any member is used, since every property reads
			// it through the ReportOptions cast.
			SetReportOptionsModel(new TBPayrollIncOptions());
			m_category = new SelectCategorySDK();
		}

		private ICategorySDK Category
		{
			get { return m_category; }
		}
		protected TBPayrollIncOptions TBPayrollIncReportOptions
		{
			// The value is null if the model held by the base class is not a TBPayrollIncOptions,
			// and every member dereferences it.
			get	{ return ReportOptions as TBPayrollIncOptions; }
		}

		/// <summary>
		/// Gets or Sets the IncludeInactive, if true include Inactive Incomes in the report.
		/// </summary>
		public bool IncludeInactive
		{
			get	{ return TBPayrollIncReportOptions.MainSelectCategory.IncludeInactive; }
			// This flag lives on the main income category, separate from the customer, employee
			// and activity inactive flags.
			set	{ TBPayrollIncReportOptions.MainSelectCategory.IncludeInactive = value; }
		}

		/// <summary>
		/// Selects Summary format for report.
		/// </summary>
		public bool SelectSummary()
		{
			// Format selection is a single IsSummary flag, so Summary and Detail always exclude
			// each other.
			TBPayrollIncReportOptions.IsSummary = true;
			return IsSummarySelected();
		}
		/// <summary>
		/// Indicates whether Summary is selected.
		/// </summary>
		public bool IsSummarySelected()
		{
			return TBPayrollIncReportOptions.IsSummary;
		}
		/// <summary>
		/// Selects Detail format for report.
		/// </summary>
		public bool SelectDetail()
		{
			TBPayrollIncReportOptions.IsSummary =  false;
			return IsDetailSelected();
		}
		/// <summary>
		/// Indicates whether Detail is selected.
		/// </summary>
		public bool IsDetailSelected()
		{
			return !(TBPayrollIncReportOptions.IsSummary);
		}

		/// <summary>
		/// Gets the start date for the report.
		/// </summary>
		public string GetStartDate()
		{
			return TBPayrollIncReportOptions.DateRange.StartDateUI.DateString;
		}
		/// <summary>
		/// Gets the finish date for the report.
		/// </summary>
		public string GetFinishDate()
		{
			return TBPayrollIncReportOptions.DateRange.EndDateUI.DateString;
		}
		/// <summary>
		/// Provides an array of start dates based on the day's unprocessed transactions.
		/// </summary>
		public string[] GetStartDates()
		{
			return Helpers.GetDates(TBPayrollIncReportOptions.DateRange.StartDatesList.ToArray());
		}
		/// <summary>
		/// Provides an array of finish dates based on the day's unprocessed transactions.
		/// </summary>
		public string[] GetFinishDates()
		{
			return Helpers.GetDates(TBPayrollIncReportOptions.DateRange.EndDatesList.ToArray());
		}
		/// <summary>
		/// Sets the start date for the report.
		/// </summary>
		public void SetStartDate(string startDate)
		{
			// The start date is replaced with a new value built from the current one, not changed
			// in place, so the assignment back is needed for the change to take effect.
			TBPayrollIncReportOptions.DateRange.StartDateUI = 
				TBPayrollIncReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
		}
		/// <summary>
		/// Sets the end date for the report.
		/// </summary>
		public void SetFinishDate(string startDate)
		{
			// The parameter is named startDate but it sets the finish date; the text is applied to
			// the end date through ChangeDateString.
			TBPayrollIncReportOptions.DateRange.EndDateUI = 
				TBPayrollIncReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
		}

		/// <summary>
		/// Selects the start date from the StartDates array by index.
		/// </summary>
		public void SelectStartDateAtNdx(int index)
		{
			BasicList<DateTime?> dateList = TBPayrollIncReportOptions.DateRange.StartDatesList;
			// SelectStartDateAtNdx takes a 1-based index, so index 1 reads dateList[0]; an index
			// of 0 or one past the list count falls outside the list.
			TBPayrollIncReportOptions.DateRange.StartDateUI = 
				TBPayrollIncReportOptions.DateRange.StartDateUI.ChangeDate( dateList[index-1] );
		}
		/// <summary>
		/// Selects the finish date from the FinishDates array by index.
		/// </summary>
		public void SelectFinishDateAtNdx(int index)
		{
			BasicList<DateTime?> dateList = TBPayrollIncReportOptions.DateRange.EndDatesList;
			// Same 1-based rule as the start date: index 3 picks the third entry of EndDatesList,
			// at position 2.
			TBPayrollIncReportOptions.DateRange.EndDateUI = 
				TBPayrollIncReportOptions.DateRange.EndDateUI.ChangeDate( dateList[index-1] );
		}

		/// <summary>
		/// Event handler for the Include Frequency Incomes checkbox,
		/// Toggles the IncludePaidToEmployees flag, so include Incomes that are Frequency vs Paid to Employee.
		/// </summary>
		public bool CheckPaidToEmployees()
		{
			// Each call flips the flag, so calling it twice leaves it as it was; read
			// IsPaidToEmployeesChecked first when a definite value is wanted.
			TBPayrollIncReportOptions.IncludePaidToEmployees = !TBPayrollIncReportOptions.IncludePaidToEmployees;
			return IsPaidToEmployeesChecked();
		}
		/// <summary>
		/// Indicates whether Frequency Incomes should be included in report.
		/// </summary>
		public bool IsPaidToEmployeesChecked()
		{
			return TBPayrollIncReportOptions.IncludePaidToEmployees;
		}

		/// <summary>
		/// Event handler for Include Employee Share Based Bonus checkbox,
		/// toggles IncludeNotPaidToEmployees flag, whether include Incomes that are Employee Share Base Bonus 
		/// vs Paid to Employees. (Bonus Based On Time Billing in UI)
		/// </summary>
		public bool CheckNotPaidToEmployees()
		{
			// This is a toggle; check the current state before calling so the flag ends up with
			// the intended value.
			TBPayrollIncReportOptions.IncludeNotPaidToEmployees = !TBPayrollIncReportOptions.IncludeNotPaidToEmployees;
			return IsNotPaidToEmployeesChecked();
		}
		/// <summary>
		/// Indicates whether Employee Share Based Bonus Incomes should be included in report.
		/// </summary>
		public bool IsNotPaidToEmployeesChecked()
		{
			return TBPayrollIncReportOptions.IncludeNotPaidToEmployees;
		}

		/// <summary>
		/// Event handler for the Include Non-Payroll Activities Only checkbox,
		/// toggles the IncludeNonPayrollActivities flag, so include Non-Payroll Activities.
		/// </summary>
		public bool CheckNonPayrollActivities()
		{
			// This is a toggle; two calls cancel each other out.
			TBPayrollIncReportOptions.IncludeNonPayrollActivities = !TBPayrollIncReportOptions.IncludeNonPayrollActivities;
			return IsNonPayrollActivitiesChecked();
		}
		/// <summary>
		/// Indicates whether Non-Payroll Activities should be included in report.
		/// </summary>
		public bool IsNonPayrollActivitiesChecked()
		{
			return TBPayrollIncReportOptions.IncludeNonPayrollActivities;
		}

		/// <summary>
		/// Selects the Main Select option by name.
		/// </summary>
		public bool SelectCategoryToReportByName(string categoryName)
		{
			ListItemCollection list = TBPayrollIncReportOptions.CreateCategoryListItemCollection();
			int id = TBHelper.GetIDFor(categoryName, list);
			// The main category is stored as the ID found for the name, so the report scope
			// changes the customer, employee and activity guards below.
			TBPayrollIncReportOptions.CategorySelection = id;
			return IsCategoryToReportSelected(categoryName);
		}
		/// <summary>
		/// Indicates if the selection by name is the Main Select option.
		/// </summary>
		/// /// <param name="categoryName">Selection name to test.</param>
		public bool IsCategoryToReportSelected(string categoryName)
		{
			ListItemCollection list = TBPayrollIncReportOptions.CreateCategoryListItemCollection();
			int nameID = TBHelper.GetIDFor(categoryName, list);
			int id = TBPayrollIncReportOptions.CategorySelection;
			// The name counts as selected only when its looked-up ID equals the stored
			// CategorySelection.
			return (nameID == id);
		}

        /// <summary>
        /// Sets the group by option to date.
        /// </summary>
        public bool SelectGroupByDate()
        {
            // Date grouping is only allowed in Detail format; in Summary the grouping stays as it
            // was and the method returns false unless it was already date.
            if (IsGroupByDateEnabled())
                TBPayrollIncReportOptions.CategoryGroupBy = 1;
	        return IsGroupByDateSelected();
        }
        
		/// <summary>
		/// Indicates if the group by option is date.
		/// </summary>
        public bool IsGroupByDateSelected()
        {
			return TBHelper.IsGroupSelected("Date", TBPayrollIncReportOptions);
        }

        /// <summary>
        /// Sets the group by option to customer.
        /// </summary>
        public bool SelectGroupByCustomer()
        {
            if (IsGroupByCustomerEnabled())
                TBPayrollIncReportOptions.CategoryGroupBy = 4;
	        return IsGroupByCustomerSelected();
        }
        
		/// <summary>
		/// Indicates if the group by option is customer.
		/// </summary>
        public bool IsGroupByCustomerSelected()
        {
			return TBHelper.IsGroupSelected("Customer", TBPayrollIncReportOptions);
        }

        /// <summary>
        /// Sets the group by option to employee.
        /// </summary>
        public bool SelectGroupByEmployee()
        {
            if (IsGroupByEmployeeEnabled())
                TBPayrollIncReportOptions.CategoryGroupBy = 3;
	        return IsGroupByEmployeeSelected();
        }
        
		/// <summary>
		/// Indicates if the group by option is employee.
		/// </summary>
        public bool IsGroupByEmployeeSelected()
        {
			return TBHelper.IsGroupSelected("Employee", TBPayrollIncReportOptions);
        }

        /// <summary>
        /// Sets the group by option to activity.
        /// </summary>
        public bool SelectGroupByActivity()
        {
            if (IsGroupByActivityEnabled())
                TBPayrollIncReportOptions.CategoryGroupBy = 2;
	        return IsGroupByActivitySelected();
        }

		/// <summary>
		/// Indicates if the group by option is activity.
		/// </summary>
        public bool IsGroupByActivitySelected()
        {
			return TBHelper.IsGroupSelected("Activity", TBPayrollIncReportOptions);
        }

		/// <summary>
		/// Indicates if the group by customer option is enabled.
		/// </summary>
        public bool IsGroupByCustomerEnabled()
        {
			// GroupBy values and enabled-check indexes differ: customer is set as CategoryGroupBy
			// 4 but checked as index 2, employee as 3 and 1, activity as 2 and 0.
			return TBHelper.IsGroupEnabled(2, TBPayrollIncReportOptions);
        }
		/// <summary>
		/// Indicates if the group by employee option is enabled.
		/// </summary>
        public bool IsGroupByEmployeeEnabled()
        {
			return TBHelper.IsGroupEnabled(1, TBPayrollIncReportOptions);
        }
		/// <summary>
		/// Indicates if the group by activity option is enabled.
		/// </summary>
        public bool IsGroupByActivityEnabled()
        {
			return TBHelper.IsGroupEnabled(0, TBPayrollIncReportOptions);
        }
		/// <summary>
		/// Indicates if the group by date option is enabled.
		/// </summary>
        public bool IsGroupByDateEnabled()
        {
			// The Date grouping option is available only when Detail format is selected.
			return IsSummarySelected() ? false : true;
        }

		/// <summary>
		/// Indicates if all Incomes are selected.
		/// </summary>
        public bool AreAllIncomesSelected()
        {
			return Category.AreAllSelected(TBPayrollIncReportOptions.MainSelectCategory);
        }
		/// <summary>
		/// Indicates if any Income is selected.
		/// </summary>
        public bool AnyIncomesAreSelected()
        {
			return !Category.AreNoneSelected(TBPayrollIncReportOptions.MainSelectCategory);
        }
		/// <summary>
		/// Selects or deselects all Incomes.
		/// </summary>
        public void ClickSelectAllIncomes()
        {
			Category.ClickSelectAll(TBPayrollIncReportOptions.MainSelectCategory);
        }
		/// <summary>
		/// Selects the Incomes to be included in the report, based on a list of items.
		/// </summary>
		/// <remarks>Use the Names presented via GetItemsName() method, or ListItemCollection items.</remarks>
		/// <param name="list">List of items to be selected.</param>
		public void SelectIncomes(ArrayList list)
		{
			Category.Select(TBPayrollIncReportOptions.MainSelectCategory, list);
		}
		/// <summary>
		/// Indicates if the Income, specified by index, is selected.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool IsIncomeSelected(int index)
        {
			return Category.IsSelected(TBPayrollIncReportOptions.MainSelectCategory, index);
        }
		/// <summary>
		/// Provides a list of all the Incomes that are currently selected.
		/// </summary>
		/// <remarks>Use List IndexOf method to obtain the index of a selected item.</remarks>
        public IBasicList SelectedIncomes()
        {
			return Category.Selected(TBPayrollIncReportOptions.MainSelectCategory);
        }
		/// <summary>
		/// Selects an Income for the report by index.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool SelectIncomeByNdx(int index)
        {
			Category.SelectByNdx(TBPayrollIncReportOptions.MainSelectCategory, index);
			return IsIncomeSelected(index);
        }

		/// <summary>
		/// Selects an Income for the report by name.
		/// </summary>
        public bool SelectIncomeByName(string incomeName)
        {
			int ndx = Category.SelectByName(TBPayrollIncReportOptions.MainSelectCategory, incomeName);
			// SelectByName gives a 0-based position, while IsIncomeSelected expects a 1-based
			// index, so the position is shifted by one before the check.
			return IsIncomeSelected(ndx + 1);
        }
		/// <summary>
		/// Indicates if all customers are selected.
		/// </summary>
        public bool AreAllCustomersSelected()
        {
			return Category.AreAllSelected(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Indicates if any customers are selected.
		/// </summary>
        public bool AnyCustomersAreSelected()
        {
			return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Selects or deselects all customers.
		/// </summary>
		public void ClickSelectAllCustomers()
		{
			// Customers can only be changed when the main category to report includes customers,
			// either alone or paired with employees or activities; in every other case this call
			// does nothing.
			if (IsCategoryToReportSelected("Customers") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				Category.ClickSelectAll(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions));
			}
		}
		/// <summary>
		/// Provides a list of selected customers.
		/// </summary>
		/// <remarks>Use List IndexOf method to obtain the index of a selected item.</remarks>
        public IBasicList SelectedCustomers()
        {
			return Category.Selected(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Selects customers to be included in the report, based on a list of items.
		/// </summary>
		/// <remarks>Use the Names presented via GetItemsName() method, or ListItemCollection items.</remarks>
		/// <param name="list">List of items to be selected.</param>
        public void SelectCustomers(ArrayList list)
        {
			if (IsCategoryToReportSelected("Customers") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				Category.Select(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions), list);
			}
        }

		/// <summary>
		/// Provides the inactive item message, if there are inactive customers.
		/// </summary>
		public string CustomerInactiveString
		{
			get {return Category.ItemInactive(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions)); }
		}
		/// <summary>
		/// Indicates if the customer specified by index is selected.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool IsCustomerSelected(int index)
        {
			return Category.IsSelected(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions), index);
        }
		/// <summary>
		/// Selects a customer for the report by index.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool SelectCustomerByNdx(int index)
        {
			if (IsCategoryToReportSelected("Customers") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				Category.SelectByNdx(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions), index);
			}
			return IsCustomerSelected(index);
        }

		/// <summary>
		/// Selects a customer for the report by name.
		/// </summary>
        public bool SelectCustomerByName(string customerName)
        {
			int ndx = 0;
			if (IsCategoryToReportSelected("Customers") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				// The customer list is only changed when the main category covers customers;
				// otherwise ndx stays 0 and the check reads item 1, so the result reflects
				// whatever item 1 already holds, not the requested name.
				ndx = Category.SelectByName(TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions), customerName);
			}
			return IsCustomerSelected(ndx + 1);
        }
        
		/// <summary>
		/// Gets or Sets the IncludeInactive, if true include Inactive Customers in the report.
		/// </summary>
		/// <remarks>Value must be boolean(true/false).</remarks>
		/// <example>true</example>
        /// <example>false</example>
        public bool IncludeInactiveCustomers
        {
			get {	return TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions).IncludeInactive; }
			set	
			{ 
				// When the main category does not include customers, the value is dropped without
				// notice, and the getter still returns the old flag.
				if (IsCategoryToReportSelected("Customers") ||
					IsCategoryToReportSelected("Customers and Employees") ||
					IsCategoryToReportSelected("Activities and Customers")) 
				{
					TBHelper.GetCategoryFor("Customers", TBPayrollIncReportOptions).IncludeInactive = value;
				}
			}
        }

		/// <summary>
		/// Indicates if all employees are selected.
		/// </summary>
        public bool AreAllEmployeesSelected()
        {
			return Category.AreAllSelected(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Indicates if any employees are selected.
		/// </summary>
        public bool AnyEmployeesAreSelected()
        {
			return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Selects or deselects all employees.
		/// </summary>
		public void ClickSelectAllEmployees()
		{
			// Employees can only be changed when the main category includes employees: alone, with
			// customers, or with activities.
			if (IsCategoryToReportSelected("Employees") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Employees")) 
			{
				Category.ClickSelectAll(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions));
			}
		}
		/// <summary>
		/// Provides a list of selected employees.
		/// </summary>
		/// <remarks>Use List IndexOf method to obtain the index of a selected item.</remarks>
        public IBasicList SelectedEmployees()
        {
			return Category.Selected(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Selects employees to be included in the report, based on a list of items.
		/// </summary>
		/// <remarks>Use the Names presented via GetItemsName() method, or ListItemCollection items.</remarks>
		/// <param name="list">List of items to be selected.</param>
        public void SelectEmployees(ArrayList list)
        {
			if (IsCategoryToReportSelected("Employees") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Employees")) 
			{
				Category.Select(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions), list);
			}
        }

		/// <summary>
		/// Provides the inactive item message, if there are inactive employees.
		/// </summary>
		public string EmployeeInactiveString
		{
			get {return Category.ItemInactive(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions)); }
		}
		/// <summary>
		/// Indicates if the employee specified by index is selected.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool IsEmployeeSelected(int index)
        {
			return Category.IsSelected(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions), index);
        }
		/// <summary>
		/// Selects an employee for the report by index.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool SelectEmployeeByNdx(int index)
		{
			if (IsCategoryToReportSelected("Employees") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Employees")) 
			{
				Category.SelectByNdx(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions), index);
			}
			return IsEmployeeSelected(index);
        }
		/// <summary>
		/// Selects an employee for the report by name.
		/// </summary>
        public bool SelectEmployeeByName(string employeeName)
        {
			int ndx = 0;
			if (IsCategoryToReportSelected("Employees") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Employees")) 
			{
				// Same rule as for customers: outside the employee categories nothing is selected
				// and the check falls back to item 1.
				ndx = Category.SelectByName(TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions), employeeName);
			}
			return IsEmployeeSelected(ndx + 1);
        }
		/// <summary>
		/// Gets or Sets the IncludeInactive, if true include Inactive Employees in the report.
		/// </summary>
		/// <remarks>Value must be boolean(true/false).</remarks>
        /// <example>true</example>
        /// <example>false</example>
		public bool IncludeInactiveEmployees
        {
			get {	return TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions).IncludeInactive; }
			set	
			{ 
				// The same silent drop applies here when the main category does not include
				// employees.
				if (IsCategoryToReportSelected("Employees") ||
					IsCategoryToReportSelected("Customers and Employees") ||
					IsCategoryToReportSelected("Activities and Employees")) 
				{
					TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions).IncludeInactive = value;
				}
			}
        }
        
		/// <summary>
		/// Selects a Job Category, for filtering the Employee list, by name.
		/// </summary>
		public bool SelectJobCategoryByName(string jobCategoryName)
		{
			// The job-category list and its lookup are read before the category check, so an
			// unknown name still resolves to an ID that is compared on return.
			TimeBillingEmployeeCategory cat = TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions) as TimeBillingEmployeeCategory;
			ListItemCollection list =  cat.GetJobCategoryList();
			int ndx = TBHelper.GetIDFor(jobCategoryName, list);
			if (IsCategoryToReportSelected("Employees") ||
				IsCategoryToReportSelected("Customers and Employees") ||
				IsCategoryToReportSelected("Activities and Employees")) 
			{
				cat.JobCategoryID = ndx;
				// Changing the job category resets the employee selection, so employees picked
				// earlier must be selected again afterwards.
				cat.SelectedItemIdList.Clear();
			}
			return IsJobCategorySelected(jobCategoryName);
		}
		/// <summary>
		/// Indicates if the Job Category, for filtering the Employee list, is selected by name.
		/// </summary>
		public bool IsJobCategorySelected(string jobCategoryName)
		{
			TimeBillingEmployeeCategory cat = TBHelper.GetCategoryFor("Employees", TBPayrollIncReportOptions) as TimeBillingEmployeeCategory;
			ListItemCollection list =  cat.GetJobCategoryList();
			int ndx = TBHelper.GetIDFor(jobCategoryName, list);
			int id = cat.JobCategoryID;
			return (ndx == id);
		}
		/// <summary>
		/// Indicates if all activities are selected.
		/// </summary>
        public bool AreAllActivitiesSelected()
        {
			return Category.AreAllSelected(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Indicates if any activities are selected.
		/// </summary>
        public bool AnyActivitiesAreSelected()
        {
			return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Selects or deselects all activities.
		/// </summary>
		public void ClickSelectAllActivities()
		{
			// Activities can only be changed when the main category includes activities: alone,
			// with employees, or with customers.
			if (IsCategoryToReportSelected("Activities") ||
				IsCategoryToReportSelected("Activities and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				Category.ClickSelectAll(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions));
			}
		}
		/// <summary>
		/// Provides a list of selected activities.
		/// </summary>
		/// <remarks>Use List IndexOf method to obtain the index of a selected item.</remarks>
        public IBasicList SelectedActivities()
        {
			return Category.Selected(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions));
        }
		/// <summary>
		/// Selects activities to be included in the report, based on a list of items.
		/// </summary>
		/// <remarks>Use the Names presented via GetItemsName() method, or ListItemCollection items.</remarks>
		/// <param name="list">List of items to be selected.</param>
        public void SelectActivities(ArrayList list)
        {
			if (IsCategoryToReportSelected("Activities") ||
				IsCategoryToReportSelected("Activities and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				Category.Select(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions), list);
			}
        }

		/// <summary>
		/// Provides the inactive item message, if there are inactive activities.
		/// </summary>
		public string ActivityInactiveString
		{
			get {return Category.ItemInactive(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions)); }
		}
		/// <summary>
		/// Indicates if the activity specified by index is selected.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool IsActivitySelected(int index)
        {
			return Category.IsSelected(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions), index);
        }

		/// <summary>
		/// Selects an activity for the report by index.
		/// </summary>
		/// <remarks>Indexes start with 1 (not 0).</remarks>
        public bool SelectActivityByNdx(int index)
		{
			if (IsCategoryToReportSelected("Activities") ||
				IsCategoryToReportSelected("Activities and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				Category.SelectByNdx(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions), index);
			}
			return IsActivitySelected(index);
        }

		/// <summary>
		/// Selects an activity for the report by name.
		/// </summary>
        public bool SelectActivityByName(string activityName)
        {
			int ndx = 0;
			if (IsCategoryToReportSelected("Activities") ||
				IsCategoryToReportSelected("Activities and Employees") ||
				IsCategoryToReportSelected("Activities and Customers")) 
			{
				// Same rule for activities: outside the activity categories nothing is selected
				// and ndx stays 0, so item 1 is checked.
				ndx = Category.SelectByName(TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions), activityName);
			}
			return IsActivitySelected(ndx + 1);
        }
		/// <summary>
		/// Gets or Sets the IncludeInactive, if true include Inactive Activities in the report.
		/// </summary>
		/// <remarks>Value must be boolean(true/false).</remarks>
        /// <example>true</example>
        /// <example>false</example>
        public bool IncludeInactiveActivities
        {
			get {	return TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions).IncludeInactive; }
			set	
			{ 
				// The same silent drop applies here when the main category does not include
				// activities.
				if (IsCategoryToReportSelected("Activities") ||
					IsCategoryToReportSelected("Activities and Employees") ||
					IsCategoryToReportSelected("Activities and Customers")) 
				{
					TBHelper.GetCategoryFor("Activities", TBPayrollIncReportOptions).IncludeInactive = value;
				}
			}
        }        
	}
}

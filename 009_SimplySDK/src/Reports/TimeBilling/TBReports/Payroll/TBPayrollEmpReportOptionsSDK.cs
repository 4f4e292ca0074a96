/*
 * Exposes the payroll time-and-activities report options to SDK callers by wrapping a
 * TBPayrollEmpOptions model that the constructor installs and that every member reaches through
 * the downcasting TBPayrollEmpReportOptions property. Many setters change the model and then
 * return the matching query, so a caller learns whether the change took. Employee, activity,
 * customer and income lists are handled through one shared ICategorySDK helper, with TBHelper
 * resolving which category object, group state or list id applies. Activity, customer and income
 * changes go through only when the category-to-report selection includes that kind, so
 * SelectCategoryToReportByName should be called before them.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.TimeBilling.TBReports.Payroll
{
    /// <summary>
    /// These are the time, activities options for a payroll report. (on the first page)
    /// 
    /// The SDK dictionary XML file refers to this class.
    /// </summary>
    public class TBPayrollEmpReportOptionsSDK : ReportOptionsSDK
    {
        /// <summary>
        /// Shared helper that performs the list operations (select all, select by index or name,
        /// inactive text) for every category this class exposes; each call here passes in the
        /// category object it should act on.
        /// </summary>
        private ICategorySDK m_category;
        #region Constructors
        /// <summary>
        /// Installs the payroll options model before anything else, because every other member
        /// reads it back through TBPayrollEmpReportOptions and depends on this exact model type
        /// being set.
        /// </summary>
        public TBPayrollEmpReportOptionsSDK()
        {
            this.SetReportOptionsModel(new Simply.Domain.Reports.TimeBilling.TBReports.TBPayrollEmpOptions());
            m_category = new SelectCategorySDK();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Private accessor over m_category; every list operation on employees, activities,
        /// customers and incomes goes through it.
        /// </summary>
        private ICategorySDK Category
        {
            get { return m_category; }
        }

        /// <summary>
        /// The downcasted version of the IOptions option.
        /// </summary>
        protected Simply.Domain.Reports.TimeBilling.TBReports.TBPayrollEmpOptions TBPayrollEmpReportOptions
        {
            // Uses as, so if the base class held a different options type this returns null and
            // every member below would throw a NullReferenceException on first use.
            get { return this.ReportOptions as Simply.Domain.Reports.TimeBilling.TBReports.TBPayrollEmpOptions;  }
        }
        public bool IncludeInactive
        {
            // Reads and writes the inactive flag on the employee category only; activities and
            // customers have their own IncludeInactive properties below.
            get { return this.TBPayrollEmpReportOptions.MainSelectCategory.IncludeInactive; }
            set { this.TBPayrollEmpReportOptions.MainSelectCategory.IncludeInactive = value; }
        }

        #endregion

        #region Selectors

        /// <summary>
        /// Selects the Summary biilding options.
        /// </summary>
        /// <returns></returns>
        public bool SelectSummary()
        {
            this.TBPayrollEmpReportOptions.IsSummary = true;
            // Returns the read-back of the flag rather than a literal true, so the caller sees the
            // model's actual state.
            return IsSummarySelected();
        }
        public bool IsSummarySelected()
        {
            return this.TBPayrollEmpReportOptions.IsSummary;
        }
        /// <summary>
        /// Selects the Detail billing options.
        /// </summary>
        /// <returns></returns>
        public bool SelectDetail()
        {
            // Summary and detail share one flag: detail is simply IsSummary set to false, so
            // SelectDetail and SelectSummary undo each other and the two queries are always
            // opposites.
            this.TBPayrollEmpReportOptions.IsSummary = false;
            return IsDetailSelected();
        }
        public bool IsDetailSelected()
        {
            return !this.TBPayrollEmpReportOptions.IsSummary;
        }
        #endregion

        #region Date Methods
        public string GetStartDate()
        {
            return this.TBPayrollEmpReportOptions.DateRange.StartDateUI.DateString;
        }
        public string GetFinishDate()
        {
            return this.TBPayrollEmpReportOptions.DateRange.EndDateUI.DateString;
        }
        public string[] GetStartDates()
        {
            // Converts the nullable start-date candidates held by the date range into strings
            // through Helpers.GetDates for the caller to choose from.
            return Helpers.GetDates(this.TBPayrollEmpReportOptions.DateRange.StartDatesList.ToArray());
        }
        public string[] GetFinishDates()
        {
            return Helpers.GetDates(this.TBPayrollEmpReportOptions.DateRange.EndDatesList.ToArray());
        }
        /// <summary>
        /// Builds the new start date from the current StartDateUI through ChangeDateString and
        /// assigns the returned value back to the range, so the update takes effect through that
        /// assignment.
        /// </summary>
        public void SetStartDate(string startDate)
        {
            // NOTE: it is important that the string rep of the string is in the same
            // format as is displayed in the combo box. Here I am just passing in
            // the string that is in the list as set up in the  SetFinishDate method, below.

            this.TBPayrollEmpReportOptions.DateRange.StartDateUI = this.TBPayrollEmpReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }
        /// <summary>
        /// The startDate argument here feeds the end date: it goes through
        /// EndDateUI.ChangeDateString and the returned value replaces EndDateUI.
        /// </summary>
        public void SetFinishDate(string startDate)
        {
            // NOTE: it is important that the string rep of the string is in the same
            // format as is displayed in the combo box. Here I am just passing in
            // the string that is in the list as set up in the  SetFinishDate method, below.

            this.TBPayrollEmpReportOptions.DateRange.EndDateUI = this.TBPayrollEmpReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }
        public void SelectStartDateAtNdx(int index)
        {
            BasicList<Nullable<DateTime>> list = this.TBPayrollEmpReportOptions.DateRange.StartDatesList;
            // The index is one-based: index 1 reads list[0]. An index of 0 or above the list count
            // has no entry to read, and a null entry in the list is passed to ChangeDate as it is.
            this.TBPayrollEmpReportOptions.DateRange.StartDateUI = this.TBPayrollEmpReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
        }
        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<Nullable<DateTime>> list = this.TBPayrollEmpReportOptions.DateRange.EndDatesList;
            // Same one-based mapping as SelectStartDateAtNdx, applied to the end-date candidates:
            // index 3 reads list[2].
            this.TBPayrollEmpReportOptions.DateRange.EndDateUI = this.TBPayrollEmpReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);
        }
        #endregion

        #region Checkbox Methods
        // this function toggles the payroll paid in / paid out check-box
        public bool CheckPaidToEmployees()
        {
            // Toggles rather than sets: calling this on an already checked box clears it, so a
            // caller wanting it checked should test IsPaidToEmployeesChecked first.
            this.TBPayrollEmpReportOptions.IncludePaidToEmployees = !this.TBPayrollEmpReportOptions.IncludePaidToEmployees;

            return IsPaidToEmployeesChecked();
        }
        public bool IsPaidToEmployeesChecked()
        {
            return this.TBPayrollEmpReportOptions.IncludePaidToEmployees;
        }

        // this function toggles the payroll paid in / paid out check-box
        public bool CheckNotPaidToEmployees()
        {
            // A separate toggle from the paid-to-employees flag, so both may be on at once; two
            // calls in a row return the box to where it started.
            this.TBPayrollEmpReportOptions.IncludeNotPaidToEmployees = !this.TBPayrollEmpReportOptions.IncludeNotPaidToEmployees;

            return IsNotPaidToEmployeesChecked();
        }
        public bool IsNotPaidToEmployeesChecked()
        {
            return this.TBPayrollEmpReportOptions.IncludeNotPaidToEmployees;
        }

        // this function toggles the payroll paid in / paid out check-box
        public bool CheckNonPayrollActivities()
        {
            // Toggles the non-payroll flag and returns its new value; for example false becomes
            // true on the first call and false again on the second.
            this.TBPayrollEmpReportOptions.IncludeNonPayrollActivities = !this.TBPayrollEmpReportOptions.IncludeNonPayrollActivities;

            return IsNonPayrollActivitiesChecked();
        }
        public bool IsNonPayrollActivitiesChecked()
        {
            return this.TBPayrollEmpReportOptions.IncludeNonPayrollActivities;
        }
        #endregion
        #region Category selectors

        /// <summary>
        /// this function selects the category which is dynamically contructed.
        /// if you want the categories in a certain order either reorder the list here
        /// or change the ItemListData in the DAO class for TBData/TBDataDAO  (at this time
        /// it is in the switch statement in the function GetCategoryList ListItemCollection()
        /// </summary>
        /// <param name="categoryName">The name of the category to select</param>
        /// <returns>True if the specified entry is selected.
        /// False otherwise.
        /// </returns>
        public bool SelectCategoryToReportByName(string categoryName)
        {
            // The category list is rebuilt from the model on each call, and TBHelper.GetIDFor
            // turns the display name into the id that CategorySelection stores.
            ListItemCollection categoryList = this.TBPayrollEmpReportOptions.CreateCategoryListItemCollection();

            int id = TBHelper.GetIDFor(categoryName, categoryList);
            this.TBPayrollEmpReportOptions.CategorySelection = id;

            // Confirms by resolving the same name again and comparing it with the stored id.
            return IsCategoryToReportSelected(categoryName);
        }

        public bool IsCategoryToReportSelected(string categoryName)
        {
            ListItemCollection categoryList = this.TBPayrollEmpReportOptions.CreateCategoryListItemCollection();

            int id = TBHelper.GetIDFor(categoryName, categoryList);
            int currentSelection = this.TBPayrollEmpReportOptions.CategorySelection;

            // Matching is by id, not by name, so any two names that map to the same id both count
            // as selected.
            return id == currentSelection;
        }
        #endregion

        #region Group selectors

        // used by the TBPrimeWin32Script_Class to select group by date -- not used by all reports
        public bool SelectGroupByDate()
        {
            // Writes the group code only when the Date button would be enabled, that is in detail
            // mode; in summary mode the current grouping is kept and the return reports whether
            // Date was already the grouping.
            if (IsGroupByDateEnabled())
            {
                this.TBPayrollEmpReportOptions.CategoryGroupBy = 1;
            }
            return IsGroupByDateSelected();
        }
        public bool IsGroupByDateSelected()
        {
            // Selection is checked by TBHelper from a group name, while SelectGroupByDate writes a
            // numeric code, so the name here and the code there have to stay paired for the
            // setter's return to be true.
            return TBHelper.IsGroupSelected("Date", this.TBPayrollEmpReportOptions);
        }

        // used by the TBPrimeWin32Script_Class to select group by activities -- not used by all reports
        public bool SelectGroupByActivity()
        {
            // Same pattern as SelectGroupByDate, gated by IsGroupByActivityEnabled; a disabled
            // button leaves CategoryGroupBy unchanged.
            if (IsGroupByActivityEnabled())
            {
                this.TBPayrollEmpReportOptions.CategoryGroupBy = 2;
            }
            return IsGroupByActivitySelected();
        }
        public bool IsGroupByActivitySelected()
        {
            return TBHelper.IsGroupSelected("Activity", this.TBPayrollEmpReportOptions);
        }

        // used by the TBPrimeWin32Script_Class to select group by customers -- not used by all reports
        public bool SelectGroupByCustomer()
        {
            // Gated by IsGroupByCustomerEnabled; when disabled the existing grouping stays and the
            // return reflects it.
            if (IsGroupByCustomerEnabled())
            {
                this.TBPayrollEmpReportOptions.CategoryGroupBy = 4;
            }
            return IsGroupByCustomerSelected();
        }
        public bool IsGroupByCustomerSelected()
        {
            return TBHelper.IsGroupSelected("Customer", this.TBPayrollEmpReportOptions);
        }

        // used by the TBPrimeWin32Script_Class to select group by incomes -- not used by all reports
        public bool SelectGroupByIncome()
        {
            // Gated by IsGroupByIncomeEnabled; when disabled the existing grouping stays and the
            // return reflects it.
            if (IsGroupByIncomeEnabled())
            {
                this.TBPayrollEmpReportOptions.CategoryGroupBy = 5;
            }
            return IsGroupByIncomeSelected();
        }
        public bool IsGroupByIncomeSelected()
        {
            return TBHelper.IsGroupSelected("Income", this.TBPayrollEmpReportOptions);
        }


        // these functions are used by the TBPrimeWin32Script_Class to determine which group buttons to
        // enable -- not used by all reports

        public bool IsGroupByActivityEnabled()
        {
            // TBHelper takes a position number rather than a name here: 0 for activity, 1 for
            // customer and 2 for income, as these three methods pass them.
            return TBHelper.IsGroupEnabled(0, this.TBPayrollEmpReportOptions);

        }
        public bool IsGroupByCustomerEnabled()
        {
            return TBHelper.IsGroupEnabled(1, this.TBPayrollEmpReportOptions);

        }
        public bool IsGroupByIncomeEnabled()
        {
            return TBHelper.IsGroupEnabled(2, this.TBPayrollEmpReportOptions);

        }

        // used by the TBPrimeWin32Script_Class to determine if the 'group by date' button
        // on payroll reports should be enabled  or disabled
        public bool IsGroupByDateEnabled()
        {
            // for summary reports the Group By Date is disabled
            if (IsSummarySelected())
            {
                return false;
            }
            // Detail reports always allow grouping by date; no other option is consulted.
            return true;
        }
        #endregion
        #region Employee methods
        public bool AreAllEmployeesSelected()
        {
            // All employee methods act on MainSelectCategory, the same object the IncludeInactive
            // property reads and writes.
            return Category.AreAllSelected(this.TBPayrollEmpReportOptions.MainSelectCategory);
        }

        public bool AnyEmployeesAreSelected()
        {
            // Negates AreNoneSelected, so this is true as soon as at least one employee is
            // selected.
            return !Category.AreNoneSelected(this.TBPayrollEmpReportOptions.MainSelectCategory);
        }

        public void ClickSelectAllEmployees()
        {
            // Returns nothing; callers read AreAllEmployeesSelected afterwards to learn the
            // result.
            Category.ClickSelectAll(this.TBPayrollEmpReportOptions.MainSelectCategory);
        }
        public void SelectEmployees(System.Collections.ArrayList list)
        {
            Category.Select(this.TBPayrollEmpReportOptions.MainSelectCategory, list);
        }
        public bool IsEmployeeSelected(int index)
        {
            return Category.IsSelected(this.TBPayrollEmpReportOptions.MainSelectCategory, index);
        }
        public IBasicList SelectedEmployees()
        {
            return Category.Selected(this.TBPayrollEmpReportOptions.MainSelectCategory);
        }

        public bool SelectEmployeeByNdx(int index)
        {
            Category.SelectByNdx(this.TBPayrollEmpReportOptions.MainSelectCategory, index);
            // Passes the same index to SelectByNdx and IsEmployeeSelected, so both use one
            // numbering.
            return IsEmployeeSelected(index);
        }
        public string EmployeeInactiveString
        {
            get
            {
                // The text comes from the helper for the employee category; the activity and
                // customer properties below call the same helper with their own categories.
                return Category.ItemInactive(this.TBPayrollEmpReportOptions.MainSelectCategory);
            }
        }

        public bool SelectEmployeeByName(string employeeName)
        {
            int index = Category.SelectByName(this.TBPayrollEmpReportOptions.MainSelectCategory, employeeName);
            // SelectByName yields a position one lower than IsEmployeeSelected takes, hence the
            // +1: a returned 2 is checked as index 3.
            return IsEmployeeSelected(index+1);
        }

        public bool SelectJobCategoryByName(string jobCategoryName)
        {
            // Uses as, so emp is null unless the main category is a TimeBillingEmployeeCategory,
            // and the next line would then throw.
            Simply.Domain.Reports.Support.TimeBillingEmployeeCategory emp = this.TBPayrollEmpReportOptions.MainSelectCategory as Simply.Domain.Reports.Support.TimeBillingEmployeeCategory;
            ListItemCollection categoryList = emp.GetJobCategoryList();

            int id = TBHelper.GetIDFor(jobCategoryName, categoryList);
            emp.JobCategoryID = id;
            // Clearing the chosen employee ids after changing the job category drops picks made
            // under the previous one, so employees must be selected again afterwards.
            emp.SelectedItemIdList.Clear();

            return IsJobCategorySelected(jobCategoryName);
        }
        public bool IsJobCategorySelected(string jobCategoryName)
        {
            Simply.Domain.Reports.Support.TimeBillingEmployeeCategory emp = this.TBPayrollEmpReportOptions.MainSelectCategory as Simply.Domain.Reports.Support.TimeBillingEmployeeCategory;
            ListItemCollection categoryList = emp.GetJobCategoryList();
            int id = TBHelper.GetIDFor(jobCategoryName, categoryList);
            // Compares ids the same way IsCategoryToReportSelected does, with the job category
            // list rebuilt on each call.
            int currentSelection = emp.JobCategoryID;

            return id == currentSelection;
        }
        #endregion
        #region Activity Methods
        public bool AreAllActivitiesSelected()
        {
            // TBHelper.GetCategoryFor looks up the activity category by name on every call; reads
            // like this one are not gated by the category-to-report choice.
            return Category.AreAllSelected(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions));
        }

        public bool AnyActivitiesAreSelected()
        {
            return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions));
        }

        public void ClickSelectAllActivities()
        {
            // Acts only when the report category is one of the three names that include
            // activities; otherwise the call does nothing and gives no sign of it.
            if (IsCategoryToReportSelected("Activities") ||
                   IsCategoryToReportSelected("Activities and Customers") ||
                    IsCategoryToReportSelected("Activities and Incomes"))
                Category.ClickSelectAll(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions));
        }

        public IBasicList SelectedActivities()
        {
            return Category.Selected(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions));
        }
        public void SelectActivities(System.Collections.ArrayList list)
        {
            if (IsCategoryToReportSelected("Activities") ||
                IsCategoryToReportSelected("Activities and Customers") ||
                 IsCategoryToReportSelected("Activities and Incomes"))
                Category.Select(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions), list);
        }
        public string ActivityInactiveString
        {
            get
            {
                return Category.ItemInactive(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions));
            }
        }

        public bool IsActivitySelected(int index)
        {
            return Category.IsSelected(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions), index);
        }

        public bool SelectActivityByNdx(int index)
        {
            // Guarded like ClickSelectAllActivities; when the guard skips the select, the return
            // below still reports the current state of the activity at that index.
            if (IsCategoryToReportSelected("Activities") ||
                  IsCategoryToReportSelected("Activities and Customers") ||
                  IsCategoryToReportSelected("Activities and Incomes"))
               Category.SelectByNdx(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions), index);
            
            return IsActivitySelected(index);
        }

        public bool SelectActivityByName(string activityName)
        {
            // Starts at 0 so that if the guard skips SelectByName, the check below reads index 1,
            // the first activity, rather than the named one.
            int index = 0;
            if (IsCategoryToReportSelected("Activities") ||
                IsCategoryToReportSelected("Activities and Customers") ||
                 IsCategoryToReportSelected("Activities and Incomes"))
                index = Category.SelectByName(TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions), activityName);

            // The +1 is the same numbering step as in SelectEmployeeByName: a returned 0 is
            // checked as index 1.
            return IsActivitySelected(index+1);
        }

        public bool IncludeInactiveActivities
        {
            get
            {
                return TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions).IncludeInactive;
            }
            set
            {
                // The getter is unguarded but the setter is gated like the selectors, so a value
                // set while activities are not part of the report is dropped without notice.
                if (IsCategoryToReportSelected("Activities") ||
                     IsCategoryToReportSelected("Activities and Customers") ||
                     IsCategoryToReportSelected("Activities and Incomes"))
                    TBHelper.GetCategoryFor("Activities", this.TBPayrollEmpReportOptions).IncludeInactive = value;
            }
        }
        #endregion
        #region Customer Methods
        public bool AreAllCustomersSelected()
        {
            return Category.AreAllSelected(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions));
        }

        public bool AnyCustomersAreSelected()
        {
            return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions));
        }

        public void ClickSelectAllCustomers()
        {
            // Customer changes go through only when the report category is Customers, Activities
            // and Customers, or Customers and Incomes.
            if (IsCategoryToReportSelected("Customers") ||
                  IsCategoryToReportSelected("Activities and Customers") ||
                  IsCategoryToReportSelected("Customers and Incomes"))
                Category.ClickSelectAll(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions));
        }

        public IBasicList SelectedCustomers()
        {
            return Category.Selected(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions));
        }

        public void SelectCustomers(System.Collections.ArrayList list)
        {
            if (IsCategoryToReportSelected("Customers") ||
            IsCategoryToReportSelected("Activities and Customers") ||
            IsCategoryToReportSelected("Customers and Incomes"))
                Category.Select(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions), list);
        }
        public string CustomerInactiveString
        {
            get
            {
                return Category.ItemInactive(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions));
            }
        }

        public bool IsCustomerSelected(int index)
        {
            return Category.IsSelected(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions), index);
        }
        public bool SelectCustomerByNdx(int index)
        {
            // When the guard skips the select, the return still reports the customer's current
            // state at that index.
            if (IsCategoryToReportSelected("Customers") ||
                  IsCategoryToReportSelected("Activities and Customers") ||
                  IsCategoryToReportSelected("Customers and Incomes"))
                Category.SelectByNdx(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions), index);

            return IsCustomerSelected(index);
        }

        public bool SelectCustomerByName(string customerName)
        {
            // Stays 0 when the guard skips SelectByName, so the return then reflects the first
            // customer, index 1.
            int index = 0;
            if (IsCategoryToReportSelected("Customers") ||
            IsCategoryToReportSelected("Activities and Customers") ||
            IsCategoryToReportSelected("Customers and Incomes"))
                index = Category.SelectByName(TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions), customerName);

            return IsCustomerSelected(index+1);
        }

        public bool IncludeInactiveCustomers
        {
            get
            {
                return TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions).IncludeInactive;
            }
            set
            {
                // Gated by the same three customer names as the selectors; the getter reads the
                // flag regardless.
                if (IsCategoryToReportSelected("Customers") ||
                 IsCategoryToReportSelected("Activities and Customers") ||
                 IsCategoryToReportSelected("Customers and Incomes"))
                    TBHelper.GetCategoryFor("Customers", this.TBPayrollEmpReportOptions).IncludeInactive = value;
            }
        }
        #endregion
        #region Income Methods
        public bool AreAllIncomesSelected()
        {
            return Category.AreAllSelected(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions));
        }

        public bool AnyIncomesAreSelected()
        {
            return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions));
        }

        public void ClickSelectAllIncomes()
        {
            // Income changes go through only when the report category is Incomes, Activities and
            // Incomes, or Customers and Incomes.
            if (IsCategoryToReportSelected("Incomes") ||
                  IsCategoryToReportSelected("Activities and Incomes") ||
                  IsCategoryToReportSelected("Customers and Incomes"))
                Category.ClickSelectAll(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions));
        }

        public IBasicList SelectedIncomes()
        {
            return Category.Selected(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions));
        }

        public void SelectIncomes(System.Collections.ArrayList list)
        {
            if (IsCategoryToReportSelected("Incomes") ||
                 IsCategoryToReportSelected("Activities and Incomes") ||
                 IsCategoryToReportSelected("Customers and Incomes"))
                Category.Select(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions), list);
        }

        public bool IsIncomeSelected(int index)
        {
            return Category.IsSelected(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions), index);
        }
        public bool SelectIncomeByNdx(int index)
        {
            // When the guard skips the select, the return still reports the income's current state
            // at that index.
            if (IsCategoryToReportSelected("Incomes") ||
                  IsCategoryToReportSelected("Activities and Incomes") ||
                  IsCategoryToReportSelected("Customers and Incomes"))
                Category.SelectByNdx(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions), index);

            return IsIncomeSelected(index);
        }

        public bool SelectIncomeByName(string customerName)
        {
            // The customerName argument is matched against incomes; index stays 0 when the guard
            // skips, so the return then reflects the first income.
            int index = 0;
            if (IsCategoryToReportSelected("Incomes") ||
                IsCategoryToReportSelected("Activities and Incomes") ||
                IsCategoryToReportSelected("Customers and Incomes"))
                index = Category.SelectByName(TBHelper.GetCategoryFor("Incomes", this.TBPayrollEmpReportOptions), customerName);

            // The +1 converts the position from SelectByName to the numbering IsIncomeSelected
            // takes, as in the employee and customer methods.
            return IsIncomeSelected(index+1);
        }
        #endregion
    }
}

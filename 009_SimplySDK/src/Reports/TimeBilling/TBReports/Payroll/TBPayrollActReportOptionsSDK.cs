/*
 * Wraps a TBPayrollActOptions model with a flat API for reading and changing the options of this
 * report. The options cover summary or detail, start and finish dates, three include flags, the
 * category to report by, the group-by choice, and item picks in the activity, customer, employee
 * and income categories. Most Select and Check methods read the state back through the matching
 * query and return it, so one call both changes and checks. Item picks go through one shared
 * category helper, which is handed whichever category object the model holds. Changes to
 * customers, employees or incomes are skipped unless the chosen report category includes them, but
 * their queries run either way.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using SimplySDK.Reports.Support;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.TimeBilling;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.TimeBilling.TBReports.Payroll
{
    public class TBPayrollActReportOptionsSDK : ReportOptionsSDK
    {
        /// <summary>
        /// Shared helper that carries out every item-selection query and change. The category
        /// object to act on is passed in on each call rather than kept here.
        /// </summary>
        private ICategorySDK m_category;

        public TBPayrollActReportOptionsSDK()
            : base()
        {
            // The model must be set before any member below is used, because every member reaches
            // it through the TBPayrollActReportOptions cast.
            SetReportOptionsModel(new TBPayrollActOptions());
            m_category = new SelectCategorySDK();
        }

        private ICategorySDK Category
        {
            get { return m_category; }
        }

        protected TBPayrollActOptions TBPayrollActReportOptions
        {
            // The as cast yields null if the stored model is not a TBPayrollActOptions, and every
            // member that reads it would then throw.
            get { return ReportOptions as TBPayrollActOptions; }
        }

        public bool IncludeInactive
        {
            // Only MainSelectCategory, the activity list, is affected here. Customers and
            // employees have their own IncludeInactive properties further down.
            get { return TBPayrollActReportOptions.MainSelectCategory.IncludeInactive; }
            set { TBPayrollActReportOptions.MainSelectCategory.IncludeInactive = value; }
        }

        public bool SelectSummary()
        {
            // Summary and detail are two readings of the single IsSummary flag, so selecting one
            // deselects the other.
            TBPayrollActReportOptions.IsSummary = true;
            return IsSummarySelected();
        }

        public bool IsSummarySelected()
        {
            return TBPayrollActReportOptions.IsSummary;
        }

        public bool SelectDetail()
        {
            TBPayrollActReportOptions.IsSummary = false;
            return IsDetailSelected();
        }

        public bool IsDetailSelected()
        {
            return !TBPayrollActReportOptions.IsSummary;
        }

        public string GetStartDate()
        {
            // Dates are exchanged as strings through the DateString of the UI date wrappers, not
            // as DateTime values.
            return TBPayrollActReportOptions.DateRange.StartDateUI.DateString;
        }

        public string GetFinishDate()
        {
            return TBPayrollActReportOptions.DateRange.EndDateUI.DateString;
        }

        public string[] GetStartDates()
        {
            // The strings come out in the same order as StartDatesList, so position n in this
            // array matches index n + 1 in SelectStartDateAtNdx.
            return Helpers.GetDates(TBPayrollActReportOptions.DateRange.StartDatesList.ToArray());
        }

        public string[] GetFinishDates()
        {
            return Helpers.GetDates(TBPayrollActReportOptions.DateRange.EndDatesList.ToArray());
        }

        public void SetStartDate(string startDate)
        {
            // ChangeDateString returns a wrapper that is stored back into StartDateUI, and that
            // stored value is what GetStartDate later reads.
            TBPayrollActReportOptions.DateRange.StartDateUI = TBPayrollActReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        public void SetFinishDate(string startDate)
        {
            // Despite its parameter name, this changes the end date through EndDateUI.
            TBPayrollActReportOptions.DateRange.EndDateUI = TBPayrollActReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        public void SelectStartDateAtNdx(int index)
        {
            BasicList<DateTime?> list = TBPayrollActReportOptions.DateRange.StartDatesList;

            // The index is 1-based, so index 1 picks list[0]. Zero, or a value above the list's
            // count, falls outside the list.
            TBPayrollActReportOptions.DateRange.StartDateUI = TBPayrollActReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
        }

        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<DateTime?> list = TBPayrollActReportOptions.DateRange.EndDatesList;

            // Same 1-based rule as the start date, applied to EndDatesList.
            TBPayrollActReportOptions.DateRange.EndDateUI = TBPayrollActReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);
        }

        public bool CheckPaidToEmployees()
        {
            // The flag is toggled, not set, so two calls restore the original value. The return
            // value is the state after the toggle.
            TBPayrollActReportOptions.IncludePaidToEmployees = !TBPayrollActReportOptions.IncludePaidToEmployees;
            return IsPaidToEmployeesChecked();
        }

        public bool IsPaidToEmployeesChecked()
        {
            return TBPayrollActReportOptions.IncludePaidToEmployees;
        }
        public bool CheckNotPaidToEmployees()
        {
            // Toggles like CheckPaidToEmployees, so callers must know the current state before
            // calling.
            TBPayrollActReportOptions.IncludeNotPaidToEmployees = !TBPayrollActReportOptions.IncludeNotPaidToEmployees;
            return IsNotPaidToEmployeesChecked();
        }

        public bool IsNotPaidToEmployeesChecked()
        {
            return TBPayrollActReportOptions.IncludeNotPaidToEmployees;
        }

        public bool CheckNonPayrollActivities()
        {
            // Also a toggle. Compare IsNonPayrollActivitiesChecked before and after to confirm the
            // change.
            TBPayrollActReportOptions.IncludeNonPayrollActivities = !TBPayrollActReportOptions.IncludeNonPayrollActivities;
            return IsNonPayrollActivitiesChecked();
        }

        public bool IsNonPayrollActivitiesChecked()
        {
            return TBPayrollActReportOptions.IncludeNonPayrollActivities;
        }

        public bool SelectCategoryToReportByName(string categoryName)
        {
            // The category list is rebuilt from the model on each call, and the name is turned
            // into the ID stored in CategorySelection.
            ListItemCollection categoryList = TBPayrollActReportOptions.CreateCategoryListItemCollection();
            int nID = TBHelper.GetIDFor(categoryName, categoryList);
            TBPayrollActReportOptions.CategorySelection = nID;
            // The result comes from a fresh lookup of the same name, compared with the stored ID.
            return IsCategoryToReportSelected(categoryName);
        }

        public bool IsCategoryToReportSelected(string categoryName)
        {
            ListItemCollection categoryList = TBPayrollActReportOptions.CreateCategoryListItemCollection();
            int nID = TBHelper.GetIDFor(categoryName, categoryList);
            int nSelectedID = TBPayrollActReportOptions.CategorySelection;
            // True only when the name resolves to the ID currently held in CategorySelection.
            return (nID == nSelectedID) ? true : false;
        }

        public bool SelectGroupByDate()
        {
            // CategoryGroupBy is written only when the group is enabled; otherwise the previous
            // choice stays. The codes used here are date 1, employee 3, customer 4 and income 5.
            if (IsGroupByDateEnabled())
            {
                TBPayrollActReportOptions.CategoryGroupBy = 1;
            }
            // The return value tells whether date grouping is now in effect, which may be false
            // when date grouping is disabled.
            return IsGroupByDateSelected();
        }

        public bool IsGroupByDateSelected()
        {
            return TBHelper.IsGroupSelected("Date", TBPayrollActReportOptions);
        }

        public bool SelectGroupByCustomer()
        {
            if (IsGroupByCustomerEnabled())
            {
                TBPayrollActReportOptions.CategoryGroupBy = 4;
            }
            return IsGroupByCustomerSelected();
        }

        public bool IsGroupByCustomerSelected()
        {
            return TBHelper.IsGroupSelected("Customer", TBPayrollActReportOptions);
        }

        public bool SelectGroupByEmployee()
        {
            if (IsGroupByEmployeeEnabled())
            {
                TBPayrollActReportOptions.CategoryGroupBy = 3;
            }
            return IsGroupByEmployeeSelected();
        }

        public bool IsGroupByEmployeeSelected()
        {
            return TBHelper.IsGroupSelected("Employee", TBPayrollActReportOptions);
        }

        public bool SelectGroupByIncome()
        {
            if (IsGroupByIncomeEnabled())
            {
                TBPayrollActReportOptions.CategoryGroupBy = 5;
            }
            return IsGroupByIncomeSelected();
        }

        public bool IsGroupByIncomeSelected()
        {
            return TBHelper.IsGroupSelected("Income", TBPayrollActReportOptions);
        }

        public bool IsGroupByCustomerEnabled()
        {
            // IsGroupEnabled takes slot numbers 0, 1 and 2 for customer, employee and income.
            // These differ from the CategoryGroupBy codes written above.
            return TBHelper.IsGroupEnabled(0, TBPayrollActReportOptions);
        }

        public bool IsGroupByEmployeeEnabled()
        {
            return TBHelper.IsGroupEnabled(1, TBPayrollActReportOptions);
        }

        public bool IsGroupByIncomeEnabled()
        {
            return TBHelper.IsGroupEnabled(2, TBPayrollActReportOptions);
        }

        public bool IsGroupByDateEnabled()
        {
            // Grouping by date is offered only in detail mode, so SelectGroupByDate does nothing
            // while summary is selected.
            if (IsSummarySelected())
            {
                return false;
            }
            return true;
        }

        public bool AreAllActivitiesSelected()
        {
            // Activities use MainSelectCategory directly, and none of the activity methods depend
            // on the chosen report category.
            return Category.AreAllSelected(TBPayrollActReportOptions.MainSelectCategory);
        }

        public bool AnyActivitiesAreSelected()
        {
            return !Category.AreNoneSelected(TBPayrollActReportOptions.MainSelectCategory);
        }

        public void ClickSelectAllActivities()
        {
            Category.ClickSelectAll(TBPayrollActReportOptions.MainSelectCategory);
        }

        public void SelectActivities(ArrayList list)
        {
            Category.Select(TBPayrollActReportOptions.MainSelectCategory, list);
        }

        public bool IsActivitySelected(int index)
        {
            return Category.IsSelected(TBPayrollActReportOptions.MainSelectCategory, index);
        }

        public IBasicList SelectedActivities()
        {
            return Category.Selected(TBPayrollActReportOptions.MainSelectCategory);
        }

        public bool SelectActivityByNdx(int index)
        {
            Category.SelectByNdx(TBPayrollActReportOptions.MainSelectCategory, index);
            // The same index is passed to SelectByNdx and IsSelected, so both use one numbering.
            return IsActivitySelected(index);
        }

        public string ActivityInactiveString
        {
            get
            {
                return Category.ItemInactive(TBPayrollActReportOptions.MainSelectCategory);
            }
        }

        public bool SelectActivityByName(string activityName)
        {
            int index = Category.SelectByName(TBPayrollActReportOptions.MainSelectCategory, activityName);
            // SelectByName's result plus one gives the numbering that IsActivitySelected uses; for
            // example, a result of 0 checks item 1.
            return IsActivitySelected(index + 1);
        }

        public bool AreAllCustomersSelected()
        {
            return Category.AreAllSelected(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions));
        }

        public bool AnyCustomersAreSelected()
        {
            return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions));
        }

        public void ClickSelectAllCustomers()
        {
            // Customer changes apply only when the report category is Customers, Customers and
            // Employees, or Customers and Incomes. Otherwise the call does nothing.
            if (IsCategoryToReportSelected("Customers") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                Category.ClickSelectAll(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions));
            }
        }

        public IBasicList SelectedCustomers()
        {
            // Unlike the changes, this query and the other customer reads run whatever report
            // category is chosen.
            return Category.Selected(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions));
        }

        public void SelectCustomers(ArrayList list)
        {
            if (IsCategoryToReportSelected("Customers") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                Category.Select(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions), list);
            }
        }

        public string CustomerInactiveString
        {
            get
            {
                return Category.ItemInactive(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions));
            }
        }

        public bool IsCustomerSelected(int index)
        {
            return Category.IsSelected(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions), index);
        }

        public bool SelectCustomerByNdx(int index)
        {
            if (IsCategoryToReportSelected("Customers") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                Category.SelectByNdx(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions), index);
            }
            // The result is read even when the guard skipped the selection, so it shows the item's
            // existing state.
            return IsCustomerSelected(index);
        }

        public bool SelectCustomerByName(string customerName)
        {
            // When the guard fails, index stays 0, and the method then reports on item 1 rather
            // than on the named customer.
            int index = 0;
            if (IsCategoryToReportSelected("Customers") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                index = Category.SelectByName(TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions), customerName);
            }
            return IsCustomerSelected(index + 1);
        }

        public bool IncludeInactiveCustomers
        {
            // The getter is unguarded but the setter is guarded, so reading back after a set may
            // not return the value just written.
            get { return TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions).IncludeInactive; }
            set
            {
                if (IsCategoryToReportSelected("Customers") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Customers and Incomes"))
                {
                    TBHelper.GetCategoryFor("Customers", TBPayrollActReportOptions).IncludeInactive = value;
                }
            }
        }

        public bool AreAllEmployeesSelected()
        {
            return Category.AreAllSelected(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions));
        }

        public bool AnyEmployeesAreSelected()
        {
            return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions));
        }

        public void ClickSelectAllEmployees()
        {
            // Employee changes apply only when the report category is Employees, Customers and
            // Employees, or Employees and Incomes.
            if (IsCategoryToReportSelected("Employees") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Employees and Incomes"))
            {
                Category.ClickSelectAll(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions));
            }
        }

        public IBasicList SelectedEmployees()
        {
            return Category.Selected(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions));
        }

        public void SelectEmployees(ArrayList list)
        {
            if (IsCategoryToReportSelected("Employees") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Employees and Incomes"))
            {
                Category.Select(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions), list);
            }
        }

        public string EmployeeInactiveString
        {
            get
            {
                return Category.ItemInactive(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions));
            }
        }

        public bool IsEmployeeSelected(int index)
        {
            return Category.IsSelected(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions), index);
        }

        public bool SelectEmployeeByNdx(int index)
        {
            if (IsCategoryToReportSelected("Employees") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Employees and Incomes"))
            {
                Category.SelectByNdx(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions), index);
            }
            return IsEmployeeSelected(index);
        }

        public bool SelectEmployeeByName(string employeeName)
        {
            // Defaults to 0, so a skipped selection reports on employee item 1, as for customers.
            int index = 0;
            if (IsCategoryToReportSelected("Employees") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Employees and Incomes"))
            {
                index = Category.SelectByName(TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions), employeeName);
            }
            return IsEmployeeSelected(index + 1);
        }

        public bool IncludeInactiveEmployees
        {
            get { return TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions).IncludeInactive; }
            set
            {
                if (IsCategoryToReportSelected("Employees") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Employees and Incomes"))
                {
                    TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions).IncludeInactive = value;
                }
            }
        }

        public bool SelectJobCategoryByName(string jobCategoryName)
        {
            // The employee category must be a TimeBillingEmployeeCategory; otherwise the as cast
            // gives null and the next line throws. The ID lookup runs before the guard, whatever
            // the report category.
            TimeBillingEmployeeCategory tbEmployeeCategory = TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions) as TimeBillingEmployeeCategory;
            ListItemCollection jobCatList = tbEmployeeCategory.GetJobCategoryList();
            int nID = TBHelper.GetIDFor(jobCategoryName, jobCatList);

            if (IsCategoryToReportSelected("Employees") || IsCategoryToReportSelected("Customers and Employees") || IsCategoryToReportSelected("Employees and Incomes"))
            {
                tbEmployeeCategory.JobCategoryID = nID;
                // Changing the job category also clears SelectedItemIdList, so employees picked
                // earlier are dropped.
                tbEmployeeCategory.SelectedItemIdList.Clear();
            }
            return IsJobCategorySelected(jobCategoryName);
        }

        public bool IsJobCategorySelected(string jobCategoryName)
        {
            TimeBillingEmployeeCategory tbEmployeeCategory = TBHelper.GetCategoryFor("Employees", TBPayrollActReportOptions) as TimeBillingEmployeeCategory;
            ListItemCollection jobCatList = tbEmployeeCategory.GetJobCategoryList();
            int nID = TBHelper.GetIDFor(jobCategoryName, jobCatList);
            int nSelectedID = tbEmployeeCategory.JobCategoryID;
            // Compares the ID resolved from the name with the stored JobCategoryID, as
            // IsCategoryToReportSelected does for report categories.
            return (nID == nSelectedID) ? true : false;
        }

        public bool AreAllIncomesSelected()
        {
            return Category.AreAllSelected(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions));
        }

        public bool AnyIncomesAreSelected()
        {
            return !Category.AreNoneSelected(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions));
        }

        public void ClickSelectAllIncomes()
        {
            // Income changes apply only when the report category is Incomes, Employees and
            // Incomes, or Customers and Incomes.
            if (IsCategoryToReportSelected("Incomes") || IsCategoryToReportSelected("Employees and Incomes") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                Category.ClickSelectAll(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions));
            }
        }

        public IBasicList SelectedIncomes()
        {
            return Category.Selected(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions));
        }

        public void SelectIncomes(ArrayList list)
        {
            if (IsCategoryToReportSelected("Incomes") || IsCategoryToReportSelected("Employees and Incomes") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                Category.Select(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions), list);
            }
        }

        public bool IsIncomeSelected(int index)
        {
            return Category.IsSelected(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions), index);
        }

        public bool SelectIncomeByNdx(int index)
        {
            if (IsCategoryToReportSelected("Incomes") || IsCategoryToReportSelected("Employees and Incomes") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                Category.SelectByNdx(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions), index);
            }
            // Reads the state even if the guard skipped the change, so a false result can mean
            // either not selected or not editable.
            return IsIncomeSelected(index);
        }

        public bool SelectIncomeByName(string incomeName)
        {
            // Defaults to 0, so a skipped selection reports on income item 1 instead of the named
            // income.
            int index = 0;
            if (IsCategoryToReportSelected("Incomes") || IsCategoryToReportSelected("Employees and Incomes") || IsCategoryToReportSelected("Customers and Incomes"))
            {
                index = Category.SelectByName(TBHelper.GetCategoryFor("Incomes", TBPayrollActReportOptions), incomeName);
            }
            return IsIncomeSelected(index + 1);
        }
    }
}

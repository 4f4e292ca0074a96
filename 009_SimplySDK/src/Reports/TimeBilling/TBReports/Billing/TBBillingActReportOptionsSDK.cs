/*
 * Wraps a TBBillingActOptions model behind calls that set and read the options of the time-billing
 * activity report. The base ReportOptionsSDK holds the model, and TBHelper and an ICategorySDK
 * reach the category lists inside it. Most setters write the model and then return the matching
 * query, so the caller sees the state the model really holds afterwards. Customer and employee
 * changes take effect only when the chosen category to report is "Customers", "Employees" or
 * "Customers and Employees". Otherwise they leave the model unchanged.
 */
using System;
using System.Data;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.EntityFilters;

using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Domain;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply;

using SimplySDK.Reports.Support;
using Helpers = SimplySDK.Reports.Support.Helpers;

namespace SimplySDK.Reports.TimeBilling.TBReports.Billing
    {
    /// <summary>
    /// Every member reads the model through TBBillingActReportOptions, so each call acts on
    /// whatever model the base class holds at that moment.
    /// </summary>
    public class TBBillingActReportOptionsSDK : ReportOptionsSDK
        {
        /// <summary>
        /// One instance serves the activity, customer and employee lists alike, because each call
        /// passes in the SelectCategory it should act on.
        /// </summary>
        private ICategorySDK        m_category;

        public TBBillingActReportOptionsSDK()
            {
            // The model is registered before anything else, because every member reaches it only
            // through TBBillingActReportOptions.
            SetReportOptionsModel(new TBBillingActOptions());

            m_category = new SelectCategorySDK();
            }

        private ICategorySDK Category
            {
            get { return m_category; }
            }

        /// <summary>
        /// Uses "as", so it yields null if the base class holds a model of any other type.
        /// </summary>
        protected TBBillingActOptions       TBBillingActReportOptions
            {
            get { return ReportOptions as TBBillingActOptions; }
            }

        /// <summary>
        /// Covers only the activity list (MainSelectCategory). The customer and employee lists have
        /// their own IncludeInactive properties further down.
        /// </summary>
        public bool IncludeInactive
            {
            get
                {
                return TBBillingActReportOptions.MainSelectCategory.IncludeInactive;
                }
            set
                {
                TBBillingActReportOptions.MainSelectCategory.IncludeInactive = value;
                }
        }


        /// <summary>
        /// Summary and detail share one flag. Selecting summary therefore clears detail and also
        /// turns off grouping by date (see IsGroupByDateEnabled).
        /// </summary>
        public bool SelectSummary()
            {
            TBBillingActReportOptions.IsSummary = true;

            return IsSummarySelected();
            }

        public bool IsSummarySelected()
            {
            return TBBillingActReportOptions.IsSummary;
            }

        public bool SelectDetail()
            {
            TBBillingActReportOptions.IsSummary = false;

            return IsDetailSelected();
            }

        /// <summary>
        /// Detail is not stored on its own; it is simply the absence of the summary flag.
        /// </summary>
        public bool IsDetailSelected()
            {
            return TBBillingActReportOptions.IsSummary == false;
            }

        public string GetStartDate()
            {
            return TBBillingActReportOptions.DateRange.StartDateUI.DateString;
            }

        public string GetFinishDate()
            {
            return TBBillingActReportOptions.DateRange.EndDateUI.DateString;
            }

        /// <summary>
        /// The model's nullable start dates are passed through Helpers.GetDates to build the string
        /// array the caller receives.
        /// </summary>
        public string[] GetStartDates()
            {
            return Helpers.GetDates( TBBillingActReportOptions.DateRange.StartDatesList.ToArray() );
            }

        public string[] GetFinishDates()
            {
            return Helpers.GetDates( TBBillingActReportOptions.DateRange.EndDatesList.ToArray() );
            }

        public void SetStartDate( string startDate )
            {
            TBBillingActReportOptions.DateRange.StartDateUI = TBBillingActReportOptions.DateRange.StartDateUI.ChangeDateString( startDate );
            }

        public void SetFinishDate( string startDate )
            {
            TBBillingActReportOptions.DateRange.EndDateUI = TBBillingActReportOptions.DateRange.EndDateUI.ChangeDateString( startDate );
            }

        /// <summary>
        /// The index counts from 1: index 1 picks the first entry of StartDatesList, and index 0
        /// would address position -1.
        /// </summary>
        public void SelectStartDateAtNdx( int index )
            {
            BasicList<DateTime?>        dateList;

            dateList = TBBillingActReportOptions.DateRange.StartDatesList;
            TBBillingActReportOptions.DateRange.StartDateUI = TBBillingActReportOptions.DateRange.StartDateUI.ChangeDate( dateList[index-1] );
            }

        /// <summary>
        /// Uses the same 1-based rule as SelectStartDateAtNdx, applied to EndDatesList.
        /// </summary>
        public void SelectFinishDateAtNdx( int index )
            {
            BasicList<DateTime?>        dateList;

            dateList = TBBillingActReportOptions.DateRange.EndDatesList;
            TBBillingActReportOptions.DateRange.EndDateUI = TBBillingActReportOptions.DateRange.EndDateUI.ChangeDate( dateList[index-1] );
            }

        /// <summary>
        /// Toggles the flag rather than setting it, so two calls restore the original value.
        /// Callers must read the returned state to know where it ended.
        /// </summary>
        public bool CheckInvoicedActivities()
            {
            TBBillingActReportOptions.IncludeInvoicedAccounts = !TBBillingActReportOptions.IncludeInvoicedAccounts;

            return IsInvoicedActivitiesChecked();
            }

        public bool IsInvoicedActivitiesChecked()
            {
            return TBBillingActReportOptions.IncludeInvoicedAccounts;
            }

        /// <summary>
        /// Toggles the uninvoiced flag the same way. It is independent of the invoiced flag, so
        /// both, one or neither can be on.
        /// </summary>
        public bool CheckUnInvoicedActivities()
            {
            TBBillingActReportOptions.IncludeUnInvoicedAccounts = !TBBillingActReportOptions.IncludeUnInvoicedAccounts;

            return IsUnInvoicedActivitiesChecked();
            }

        public bool IsUnInvoicedActivitiesChecked()
            {
            return TBBillingActReportOptions.IncludeUnInvoicedAccounts;
            }

        /// <summary>
        /// The name is matched against the display strings of a freshly built category list. An
        /// unknown name yields ID 0, and that 0 is stored as the selection.
        /// </summary>
        public bool SelectCategoryToReportByName( string categoryName )
            {
            Sage.Simply.Common.ListItemCollection   list;
            int                                     id;
            
            list = TBBillingActReportOptions.CreateCategoryListItemCollection();
            id   = TBHelper.GetIDFor( categoryName, list );
            
            TBBillingActReportOptions.CategorySelection = id;
            
            return IsCategoryToReportSelected( categoryName );
            }

        /// <summary>
        /// Rebuilds the list and looks the name up again, then compares IDs. An unknown name maps
        /// to 0, so this reports true whenever the stored selection is also 0.
        /// </summary>
        public bool IsCategoryToReportSelected( string categoryName )
            {
            Sage.Simply.Common.ListItemCollection   list;
            int                                     nameID;
            int                                     selectedID;
            
            list = TBBillingActReportOptions.CreateCategoryListItemCollection();
            nameID  = TBHelper.GetIDFor( categoryName, list );
            selectedID  = TBBillingActReportOptions.CategorySelection;
            
            return nameID == selectedID;
            }

        /// <summary>
        /// The write happens only when date grouping is enabled. Otherwise the previous grouping
        /// stays, and the result reflects that grouping.
        /// </summary>
        public bool SelectGroupByDate()
            {
            if( IsGroupByDateEnabled() )
                {
                TBBillingActReportOptions.CategoryGroupBy = (short) TBGroupByAll.Date;
                }
                
            return IsGroupByDateSelected();
            }

        public bool IsGroupByDateSelected()
            {
            // Compares exact text against the model's description of the current group-by, so
            // "Date" must match that description character for character.
            return TBHelper.IsGroupSelected( "Date", TBBillingActReportOptions );
            }

        public bool SelectGroupByCustomer()
            {
            if( IsGroupByCustomerEnabled() )
                {
                TBBillingActReportOptions.CategoryGroupBy = (short) TBGroupByAll.Customers;
                }
                
            return IsGroupByCustomerSelected();
            }

        public bool IsGroupByCustomerSelected()
            {
            return TBHelper.IsGroupSelected( "Customer", TBBillingActReportOptions );
            }

        public bool SelectGroupByEmployee()
            {
            if( IsGroupByEmployeeEnabled() )
                {
                TBBillingActReportOptions.CategoryGroupBy = (short) TBGroupByAll.Employees;
                }
                
            return IsGroupByEmployeeSelected();
            }

        public bool IsGroupByEmployeeSelected()
            {
            return TBHelper.IsGroupSelected( "Employee", TBBillingActReportOptions );
            }

        /// <summary>
        /// Enablement is read from EnableGroupbyList: slot 0 for customers and slot 1 for
        /// employees.
        /// </summary>
        public bool IsGroupByCustomerEnabled()
            {
            return TBHelper.IsGroupEnabled( 0, TBBillingActReportOptions );
            }

        public bool IsGroupByEmployeeEnabled()
            {
            return TBHelper.IsGroupEnabled( 1, TBBillingActReportOptions );
            }

        /// <summary>
        /// Date grouping is available only in detail mode, so a SelectGroupByDate call after
        /// SelectSummary leaves the grouping unchanged.
        /// </summary>
        public bool IsGroupByDateEnabled()
            {
            if( IsSummarySelected() )
                {
                return false;
                }

            return true;
            }

        public bool AreAllActivitiesSelected()
            {
            return Category.AreAllSelected( TBBillingActReportOptions.MainSelectCategory );
            }

        public bool AnyActivitiesAreSelected()
            {
            return !Category.AreNoneSelected( TBBillingActReportOptions.MainSelectCategory );
            }

        public void ClickSelectAllActivities()
            {
            Category.ClickSelectAll( TBBillingActReportOptions.MainSelectCategory );
            }

        public void SelectActivities( ArrayList list )
            {
            Category.Select( TBBillingActReportOptions.MainSelectCategory, list );
            }

        public bool IsActivitySelected( int index )
            {
            return Category.IsSelected( TBBillingActReportOptions.MainSelectCategory, index );
            }

        public IBasicList SelectedActivities()
            {
            return Category.Selected( TBBillingActReportOptions.MainSelectCategory );
            }

        public bool SelectActivityByNdx( int index )
            {
            Category.SelectByNdx( TBBillingActReportOptions.MainSelectCategory, index );

            return IsActivitySelected( index );
            }

        public string ActivityInactiveString
            {
            get { return Category.ItemInactive( TBBillingActReportOptions.MainSelectCategory ); }
            }
 

        /// <summary>
        /// The result of SelectByName is passed on plus one, so a result of 0 makes this check the
        /// activity at index 1.
        /// </summary>
        public bool SelectActivityByName( string activityName )
            {
            int         index;

            index = Category.SelectByName( TBBillingActReportOptions.MainSelectCategory, activityName );
            return IsActivitySelected( index + 1 );
            }


        public bool AreAllCustomersSelected()
            {
            return Category.AreAllSelected( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ) );
            }

        public bool AnyCustomersAreSelected()
            {
            return !Category.AreNoneSelected( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ) );
            }

        /// <summary>
        /// Customer changes are guarded: with any other category to report selected, this call does
        /// nothing.
        /// </summary>
        public void ClickSelectAllCustomers()
            {
            if( IsCategoryToReportSelected( "Customers" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                Category.ClickSelectAll( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ) );
                }
            }

        public IBasicList SelectedCustomers()
            {
            return Category.Selected( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ) );
            }

        public void SelectCustomers( ArrayList list )
            {
            if( IsCategoryToReportSelected( "Customers" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                Category.Select( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ), list );
                }
            }

        public string CustomerInactiveString
            {
            get { return Category.ItemInactive( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ) ); }
            }

        public bool IsCustomerSelected( int index )
            {
            return Category.IsSelected( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ), index );
            }

        /// <summary>
        /// The check runs even when the guard skips the selection, so the return value then shows
        /// that customer's unchanged state.
        /// </summary>
        public bool SelectCustomerByNdx( int index )
            {
            if( IsCategoryToReportSelected( "Customers" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                Category.SelectByNdx( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ), index );
                }

            return IsCustomerSelected( index );
            }

        public bool SelectCustomerByName( string customerName )
            {
            int         index;

            // Starts at 0, so when the guard blocks the selection, the check below looks at
            // customer index 1.
            index = 0;
            if( IsCategoryToReportSelected( "Customers" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                index = Category.SelectByName( TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ), customerName );
                }
                
            return IsCustomerSelected( index + 1 );
            }

        /// <summary>
        /// Reading works whichever category is chosen. A write is dropped unless customers are part
        /// of the chosen category to report.
        /// </summary>
        public bool IncludeInactiveCustomers
            {
            get
                {
                return TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ).IncludeInactive;
                }
            set
                {
                if( IsCategoryToReportSelected( "Customers" ) ||
                    IsCategoryToReportSelected( "Customers and Employees" ) )
                    {
                    TBHelper.GetCategoryFor( "Customers", TBBillingActReportOptions ).IncludeInactive = value;
                    }
                }
            }


        public bool AreAllEmployeesSelected()
            {
            return Category.AreAllSelected( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ) );
            }

        public bool AnyEmployeesAreSelected()
            {
            return !Category.AreNoneSelected( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ) );
            }

        /// <summary>
        /// The employee calls from here on mirror the customer ones, guarded by "Employees" or
        /// "Customers and Employees" instead.
        /// </summary>
        public void ClickSelectAllEmployees()
            {
            if( IsCategoryToReportSelected( "Employees" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                 Category.ClickSelectAll( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ) );
                }
            }

        public IBasicList SelectedEmployees()
            {
            return Category.Selected( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ) );
            }

        public void SelectEmployees( ArrayList list )
            {
            if( IsCategoryToReportSelected( "Employees" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                Category.Select( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ), list );
                }
            }

        public string EmployeeInactiveString
            {
            get { return Category.ItemInactive( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ) ); }
            }


        public bool IsEmployeeSelected( int index )
            {
            return Category.IsSelected( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ), index );
            }

        public bool SelectEmployeeByNdx( int index )
            {
            if( IsCategoryToReportSelected( "Employees" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                Category.SelectByNdx( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ), index );
                }

            return IsEmployeeSelected( index );
            }

        public bool SelectEmployeeByName( string employeeName )
            {
            int         index;

            index = 0;
            if( IsCategoryToReportSelected( "Employees" ) ||
                IsCategoryToReportSelected( "Customers and Employees" ) )
                {
                index = Category.SelectByName( TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ), employeeName );
                }
                
            return IsEmployeeSelected( index + 1 );
            }

        public bool IncludeInactiveEmployees
            {
            get
                {
                return TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ).IncludeInactive;
                }
            set
                {
                if( IsCategoryToReportSelected( "Employees" ) ||
                    IsCategoryToReportSelected( "Customers and Employees" ) )
                    {
                    TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions ).IncludeInactive = value;
                    }
                }
            }


        public bool SelectJobCategoryByName( string jobCategoryName)
        {
        TimeBillingEmployeeCategory     cat;
        Sage.Simply.Common.ListItemCollection list;
        int                             nameID;

        // The employee list is cast with "as", and its job category list is reached only through
        // TimeBillingEmployeeCategory.
        cat = TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions )
                    as TimeBillingEmployeeCategory;

        list                      = cat.GetJobCategoryList();
        // Unknown job category names map to ID 0, just as category names do in GetIDFor.
        nameID                       = TBHelper.GetIDFor( jobCategoryName, list );
        if( IsCategoryToReportSelected( "Employees" ) ||
            IsCategoryToReportSelected( "Customers and Employees" ) )
            {
            cat.JobCategoryID         = nameID;
            // Clearing the selected IDs drops every employee picked under the previous job
            // category, so employees must be selected again after this call.
            cat.SelectedItemIdList.Clear();
            }

        return IsJobCategorySelected( jobCategoryName );
        }

        /// <summary>
        /// An unknown name maps to ID 0, so this returns true whenever JobCategoryID is also 0.
        /// </summary>
        public bool IsJobCategorySelected( string jobCategoryName )
            {
            TimeBillingEmployeeCategory     cat;
            Sage.Simply.Common.ListItemCollection list;
            int                             nameID;
            int                             selectedID;

            cat = TBHelper.GetCategoryFor( "Employees", TBBillingActReportOptions )
                        as TimeBillingEmployeeCategory;

            list  = cat.GetJobCategoryList();
            nameID   = TBHelper.GetIDFor( jobCategoryName, list );
            selectedID   = cat.JobCategoryID;

            return selectedID == nameID;
        }
        }
    }

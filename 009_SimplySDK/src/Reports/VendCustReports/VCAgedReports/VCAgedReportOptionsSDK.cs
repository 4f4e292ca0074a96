/*
 * Wraps an aged vendor/customer report options model for scripted use, exposing its settings as
 * getters, setters, toggles and selection calls. The constructor builds a VCAgedReportOptions from
 * the given diff and hands it to the base class. Every member then reaches that model through the
 * VCAgedReportOptions property, which casts the base ReportOptions back. Some setters only take
 * effect in detail mode, so callers should call SelectDetail before setting days or terms. Vendor
 * and customer selection both go through one SelectCategorySDK and the model's VCMultiSelect list.
 */
using System;
using System.Linq;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.General;
using System.ComponentModel;
using Simply.Domain.Reports.VendCustReports;
using System.Collections;

namespace SimplySDK.Reports.VendCustReports.VCAgedReports
{
    public class VCAgedReportOptionsSDK : SimplySDK.Reports.Support.ReportOptionsSDK
    {
        /// <summary>
        /// Created once in the constructor; the vendor and customer region methods all delegate to
        /// it, passing the model's VCMultiSelect.
        /// </summary>
        Reports.Support.ICategorySDK m_category = null;

        public VCAgedReportOptionsSDK(VCAgedOverdueReportDiff vcDiff)
        {
            // Every property reads the model through the base ReportOptions set here, so this line
            // must run before any other member is used.
            SetReportOptionsModel(new VCAgedReportOptions(vcDiff));
            m_category = new Reports.Support.SelectCategorySDK();
        }

        Reports.Support.ICategorySDK Category
        {
            get { return m_category; }
        }

        protected VCAgedReportOptions VCAgedReportOptions
        {
            // The as-cast yields null if the base holds another options type, and members here
            // would then throw on access.
            get { return ReportOptions as VCAgedReportOptions; }
        }

        public bool IncludeInactive
        {
            get { return VCAgedReportOptions.VCMultiSelect.IncludeInactive; }
            set { VCAgedReportOptions.VCMultiSelect.IncludeInactive = value; }
        }

        public int IncludeInvoicesPaidNumberOfDays
        {
            get { return VCAgedReportOptions.NumOfDays; }
            set
            {
                // Ignored while summary is selected: setting 30 in summary mode leaves NumOfDays
                // unchanged, and the getter still returns the old value.
                if (IsDetailSelected())
                {
                    VCAgedReportOptions.NumOfDays = value;
                }
            }
        }

        public bool SelectSummary()
        {
            // Returns the state read back from the model rather than a constant, so the caller
            // sees the value the model ended with.
            VCAgedReportOptions.IsSummary = true;
            return IsSummarySelected();
        }

        public bool IsSummarySelected()
        {
            return VCAgedReportOptions.IsSummary;
        }

        public bool SelectDetail()
        {
            VCAgedReportOptions.IsSummary = false;
            return IsDetailSelected(); 
        }

        public bool IsDetailSelected()
        {
            // Summary and detail are one flag, so exactly one of the two Is methods is true at any
            // time.
            return !VCAgedReportOptions.IsSummary;
        }

        public bool CheckShowForeign()
        {
            // Toggles rather than sets: if ShowForeign is false, one call makes it true and a
            // second call makes it false again.
            VCAgedReportOptions.ShowForeign = !VCAgedReportOptions.ShowForeign;
            return IsShowForeignChecked();
        }

        public bool IsShowForeignChecked()
        {
            return VCAgedReportOptions.ShowForeign;
        }

        public bool CheckIncludeTerms()
        {
            // Toggles only in detail mode; in summary mode the call just reports the current
            // IncludeTerms value.
            if (IsDetailSelected())
            {
                VCAgedReportOptions.IncludeTerms = !VCAgedReportOptions.IncludeTerms;
            }
            return IsIncludeTermsChecked();
        }

        public bool IsIncludeTermsChecked()
        {
            return VCAgedReportOptions.IncludeTerms;
        }

        public bool CheckIncludeHistoricalDifferences()
        {
            // The history-difference flag can change only while the model's ShowIncludeHistory is
            // true; otherwise this returns the flag unchanged.
            if (VCAgedReportOptions.ShowIncludeHistory)
            {
                VCAgedReportOptions.IncludeHistoryDiff = !VCAgedReportOptions.IncludeHistoryDiff;
            }
            return IsIncludeHistoricalDifferencesChecked();
        }

        public bool IsIncludeHistoricalDifferencesChecked()
        {
            return VCAgedReportOptions.IncludeHistoryDiff;
        }

        public bool CheckGroupByDepartments()
        {
            VCAgedReportOptions.GroupByDepartments = !VCAgedReportOptions.GroupByDepartments;
            return IsGroupByDepartmentsChecked();
        }

        public bool IsGroupByDepartmentsChecked()
        {
            return VCAgedReportOptions.GroupByDepartments;
        }

        public string GetAsAtDate()
        {
            return VCAgedReportOptions.ReportDate.AsAtDateUI.DateString;
        }


        public void SetAsAtDate(string asAtDate)
        {
            // The text is applied through ChangeDateString on the current value, and the result
            // replaces AsAtDateUI.
            VCAgedReportOptions.ReportDate.AsAtDateUI = VCAgedReportOptions.ReportDate.AsAtDateUI.ChangeDateString(asAtDate);
        }

        public string[] GetAsAtDates()
        {
            return Reports.Support.Helpers.GetDates(VCAgedReportOptions.ReportDate.AsAtDatesList.ToArray());
        }

        public void SelectAsAtDateAtNdx(int index)
        {
            // The index is one-based: index 1 picks dates[0]. An index of 0 or past the list end
            // is passed straight to the list indexer.
            BasicList<Nullable<DateTime>> dates = VCAgedReportOptions.ReportDate.AsAtDatesList;
            VCAgedReportOptions.ReportDate.AsAtDateUI = VCAgedReportOptions.ReportDate.AsAtDateUI.ChangeDate(dates[index - 1]);
        }

        public string GetSelectedAsAtText()
        {
            // Looks up the display text for the current DateRangeID in a freshly built
            // common-language list, and returns an empty string if no item has that ID.
            int id = VCAgedReportOptions.ReportDate.CommonLanguage.DateRangeID;
            IBasicList listItems = VCAgedReportOptions.ReportDate.CommonLanguage.CreateCommonLanguageList().ListCollection;
            foreach (Sage.Simply.Common.IListItem li in listItems)
            {
                if (li.ID == id)
                {
                    return li.DisplayString;
                }
            }
            return "";
        }

        public void SelectAsAtByName(string name)
        {
            // Stays 0 when no display string matches, so an unknown name sets DateRangeID to 0.
            // The first exact, case-sensitive match wins.
            int id = 0;
            IBasicList listItems = VCAgedReportOptions.ReportDate.CommonLanguage.CreateCommonLanguageList().ListCollection;
            foreach (Sage.Simply.Common.IListItem li in listItems)
            {
                if (li.DisplayString == name)
                {
                    id = li.ID;
                    break;
                }
            }
            VCAgedReportOptions.ReportDate.CommonLanguage.DateRangeID = id;
        }

        public bool IsOKEnabled()
        {
            return VCAgedReportOptions.EnableOKButton;
        }

        public Support.SelectDepartmentsSDK ClickSelectDepartments()
        {
            // A departments helper exists only while grouping by departments is on; otherwise
            // callers get null and must check for it.
            if (IsGroupByDepartmentsChecked())
            {
                return new Support.SelectDepartmentsSDK(VCAgedReportOptions.SelectDepts);
            }
            else
            {
                return null;
            }
        }

        #region "Vendor Control Functions"

        public bool AreAllVendorsSelected()
        {
            return Category.AreAllSelected(VCAgedReportOptions.VCMultiSelect);
        }

        public bool AnyVendorsAreSelected()
        {
            // True when at least one item is selected, the negation of the category's
            // none-selected test.
            return !Category.AreNoneSelected(VCAgedReportOptions.VCMultiSelect);
        }

        public void ClickSelectAllVendors()
        {
            Category.ClickSelectAll(VCAgedReportOptions.VCMultiSelect);
        }

        public void SelectVendors(ArrayList list)
        {
            Category.Select(VCAgedReportOptions.VCMultiSelect, list);
        }

        public bool IsVendorSelected(int index)
        {
            return Category.IsSelected(VCAgedReportOptions.VCMultiSelect, index);
        }

        public IBasicList SelectedVendors()
        {
            return Category.Selected(VCAgedReportOptions.VCMultiSelect);
        }

        public bool SelectVendorByNdx(int index)
        {
            Category.SelectByNdx(VCAgedReportOptions.VCMultiSelect, index);
            // Reads the selection state at the same index after the category call, so the result
            // shows whether that index ended up selected.
            return IsVendorSelected(index);
        }

        public string VendorInactiveString
        {
            get { return Category.ItemInactive(VCAgedReportOptions.VCMultiSelect); }
        }

        public bool SelectVendorByName(string vendorName)
        {
            int ndx = Category.SelectByName(VCAgedReportOptions.VCMultiSelect, vendorName);
            // The index returned by SelectByName is shifted up by one before it is checked with
            // IsVendorSelected.
            return IsVendorSelected(ndx + 1);
        }
        #endregion


        #region "Customer Control Functions"

        /// <summary>
        /// The customer functions use the same category object and the same VCMultiSelect list as
        /// the vendor functions above, so both sets act on one selection.
        /// </summary>
        public bool AreAllCustomersSelected()
        {
            return Category.AreAllSelected(VCAgedReportOptions.VCMultiSelect);
        }

        public bool AnyCustomersAreSelected()
        {
            return !Category.AreNoneSelected(VCAgedReportOptions.VCMultiSelect);
        }

        public void ClickSelectAllCustomers()
        {
            Category.ClickSelectAll(VCAgedReportOptions.VCMultiSelect);
        }

        public void SelectCustomers(ArrayList list)
        {
           Category.Select(VCAgedReportOptions.VCMultiSelect, list);
        }

        public bool IsCustomerSelected(int index)
        {
            return Category.IsSelected(VCAgedReportOptions.VCMultiSelect, index);
        }

        public IBasicList SelectedCustomers()
        {
            return Category.Selected(VCAgedReportOptions.VCMultiSelect);
        }

        public bool SelectCustomerByNdx(int index)
        {
            Category.SelectByNdx(VCAgedReportOptions.VCMultiSelect, index);
            return IsCustomerSelected(index);
        }

        public string CustomerInactiveString
        {
            get { return Category.ItemInactive(VCAgedReportOptions.VCMultiSelect); }
        }

        public bool SelectCustomerByName(string customerName)
        {
            int ndx = Category.SelectByName(VCAgedReportOptions.VCMultiSelect, customerName);
            // As with vendors, the index from the name lookup is increased by one before the
            // selection check.
            return IsCustomerSelected(ndx + 1);
        }

        #endregion

    }
}

/*
 * Exposes the pending-orders options for vendors or customers as a scriptable set of checks and
 * selections, with each Check or Select method writing one option and reading it back. The diff
 * passed to the constructor decides the variant, and PendOrdersByVndReportSDK and
 * PendOrdersByCustReportSDK each pass their own. The vendor and customer members all act on the
 * same VCMultiSelect through one SelectCategorySDK helper, so the two member sets are
 * interchangeable. Show-location can only change while the detail layout is chosen, and
 * departments can only be picked while grouping by department is on.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.General;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVCReportOptionsSDK : ReportOptionsSDK
    {
        /// <summary>
        /// Helper created in the constructor; all vendor and customer selection calls pass it
        /// VCMultiSelect.
        /// </summary>
        private ICategorySDK m_category = null;

        public PendOrdersByVCReportOptionsSDK(PendOrdersByVCReportDiff diff)
        {
            SetReportOptionsModel(new PendOrdersByVCReportOptions(diff));
            m_category = new SelectCategorySDK();
        }

        private ICategorySDK Category
        {
            get
            {
                return m_category;
            }
        }

        /// <summary>
        /// Cast with as, giving null for a model of another type; the constructor stores a
        /// PendOrdersByVCReportOptions.
        /// </summary>
        protected PendOrdersByVCReportOptions PendOrdersByVCReportOptions
        {
            get
            {
                return ReportOptions as PendOrdersByVCReportOptions;
            }
        }

        public bool IncludeInactive
        {
            get
            {
                return
                    PendOrdersByVCReportOptions.VCMultiSelect.IncludeInactive;
            }
            set
            {
                PendOrdersByVCReportOptions.VCMultiSelect.IncludeInactive = value;
            }
        }

        /// <summary>
        /// IsSummary is the single flag behind both layouts, so selecting summary also makes
        /// IsDetailSelected false and, through IsShowLocationEnabled, blocks later show-location
        /// toggles.
        /// </summary>
        public bool SelectSummary()
        {
            PendOrdersByVCReportOptions.IsSummary = true;
            return IsSummarySelected();
        }

        public bool IsSummarySelected()
        {
            return PendOrdersByVCReportOptions.IsSummary;
        }

        public bool SelectDetail()
        {
            PendOrdersByVCReportOptions.IsSummary = false;
            return IsDetailSelected();
        }

        public bool IsDetailSelected()
        {
            return !PendOrdersByVCReportOptions.IsSummary;
        }

        /// <summary>
        /// Toggles rather than sets, so two calls restore the original value; the return value
        /// gives the resulting state.
        /// </summary>
        public bool CheckShowForeign()
        {
            PendOrdersByVCReportOptions.ShowForeign = !PendOrdersByVCReportOptions.ShowForeign;
            return IsShowForeignChecked();
        }

        public bool IsShowForeignChecked()
        {
            return PendOrdersByVCReportOptions.ShowForeign;
        }

        /// <summary>
        /// Also a toggle. While it is on, ClickSelectDepartments returns a picker; while it is off,
        /// that method returns null.
        /// </summary>
        public bool CheckGroupByDepartments()
        {
            PendOrdersByVCReportOptions.GroupByDepartments = !PendOrdersByVCReportOptions.GroupByDepartments;
            return IsGroupByDepartmentsChecked();
        }

        public bool IsGroupByDepartmentsChecked()
        {
            return PendOrdersByVCReportOptions.GroupByDepartments;
        }

        /// <summary>
        /// Toggles ShowLocationsInfo only while the detail layout is selected. In summary the flag
        /// keeps its value, even if it was turned on earlier in detail.
        /// </summary>
        public bool CheckShowLocation()
        {
            if (IsShowLocationEnabled())
            {
                PendOrdersByVCReportOptions.ShowLocationsInfo = !PendOrdersByVCReportOptions.ShowLocationsInfo;
            }
            return IsShowLocationChecked();
        }

        public bool IsShowLocationChecked()
        {
            return PendOrdersByVCReportOptions.ShowLocationsInfo;
        }

        public bool IsShowLocationEnabled()
        {
            return IsDetailSelected();
        }

        public string GetAsAtDate()
        {
            return PendOrdersByVCReportOptions.ReportDate.AsAtDateUI.DateString;
        }

        public void SetAsAtDate(string asAtDate)
        {
            PendOrdersByVCReportOptions.ReportDate.AsAtDateUI = PendOrdersByVCReportOptions.ReportDate.AsAtDateUI.ChangeDateString(asAtDate);
        }

        public string[] GetAsAtDates()
        {
            return Helpers.GetDates(PendOrdersByVCReportOptions.ReportDate.AsAtDatesList.ToArray());
        }

        public void SelectAsAtDateAtNdx(int index)
        {
            BasicList<System.DateTime?> asAtDates = PendOrdersByVCReportOptions.ReportDate.AsAtDatesList;
            // 1-based: index 1 reads element 0 of AsAtDatesList.
            System.DateTime? date = asAtDates[index - 1];
            PendOrdersByVCReportOptions.ReportDate.AsAtDateUI = PendOrdersByVCReportOptions.ReportDate.AsAtDateUI.ChangeDate(date);
        }

        /// <summary>
        /// Rebuilds the list on each call and returns the DisplayString whose ID equals
        /// DateRangeID, or an empty string when none matches.
        /// </summary>
        public string GetSelectedAsAtText()
        {
            int selectedAsAtId = PendOrdersByVCReportOptions.ReportDate.CommonLanguage.DateRangeID;
            Sage.Simply.Common.ListItemCollection list = PendOrdersByVCReportOptions.ReportDate.CommonLanguage.CreateCommonLanguageList();
            IBasicList listItems = list.ListCollection;
            foreach (Sage.Simply.Common.IListItem listItem in listItems)
            {
                if (listItem.ID == selectedAsAtId)
                {
                    return listItem.DisplayString;
                }
            }
            return "";
        }

        /// <summary>
        /// The first exact, case-sensitive DisplayString match wins; with no match DateRangeID is
        /// set to 0.
        /// </summary>
        public void SelectAsAtByName(string name)
        {
            int selectedId = 0;
            Sage.Simply.Common.ListItemCollection list = PendOrdersByVCReportOptions.ReportDate.CommonLanguage.CreateCommonLanguageList();
            IBasicList listItems = list.ListCollection;
            foreach (Sage.Simply.Common.IListItem listItem in listItems)
            {
                if (listItem.DisplayString == name)
                {
                    selectedId = listItem.ID;
                    break;
                }
            }
            PendOrdersByVCReportOptions.ReportDate.CommonLanguage.DateRangeID = selectedId;
        }

        public bool IsOKEnabled()
        {
            return PendOrdersByVCReportOptions.EnableOKButton;
        }

        /// <summary>
        /// Returns null unless grouping by department is checked, so callers must test the result.
        /// </summary>
        public SelectDepartmentsSDK ClickSelectDepartments()
        {
            if (IsGroupByDepartmentsChecked())
            {
                return new SelectDepartmentsSDK(PendOrdersByVCReportOptions.SelectDepts);
            }
            return null;
        }

        /// <summary>
        /// These vendor members and the customer members below call the helper with the same
        /// VCMultiSelect, so for instance SelectVendors and SelectCustomers have identical effects.
        /// </summary>
        public bool AreAllVendorsSelected()
        {
            return Category.AreAllSelected(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public bool AnyVendorsAreSelected()
        {
            return !Category.AreNoneSelected(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public void ClickSelectAllVendors()
        {
            Category.ClickSelectAll(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public void SelectVendors(ArrayList list)
        {
            Category.Select(PendOrdersByVCReportOptions.VCMultiSelect, list);
        }

        public bool IsVendorSelected(int index)
        {
            return Category.IsSelected(PendOrdersByVCReportOptions.VCMultiSelect, index);
        }

        public IBasicList SelectedVendors()
        {
            return Category.Selected(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        /// <summary>
        /// Selects at the index and then reads back the selection at that same index.
        /// </summary>
        public bool SelectVendorByNdx(int index)
        {
            Category.SelectByNdx(PendOrdersByVCReportOptions.VCMultiSelect, index);
            return IsVendorSelected(index);
        }

        public string VendorInactiveString
        {
            get
            {
                return Category.ItemInactive(PendOrdersByVCReportOptions.VCMultiSelect);
            }
        }

        /// <summary>
        /// id + 1 turns the id from SelectByName into the index IsSelected takes; an id of 0 is
        /// checked as index 1.
        /// </summary>
        public bool SelectVendorByName(string vendorName)
        {
            int id = Category.SelectByName(PendOrdersByVCReportOptions.VCMultiSelect, vendorName);
            return IsVendorSelected(id + 1);
        }

        public bool AreAllCustomersSelected()
        {
            return Category.AreAllSelected(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public bool AnyCustomersAreSelected()
        {
            return !Category.AreNoneSelected(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public void ClickSelectAllCustomers()
        {
            Category.ClickSelectAll(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public void SelectCustomers(ArrayList list)
        {
            Category.Select(PendOrdersByVCReportOptions.VCMultiSelect, list);
        }

        public bool IsCustomerSelected(int index)
        {
            return Category.IsSelected(PendOrdersByVCReportOptions.VCMultiSelect, index);
        }

        public IBasicList SelectedCustomers()
        {
            return Category.Selected(PendOrdersByVCReportOptions.VCMultiSelect);
        }

        public bool SelectCustomerByNdx(int index)
        {
            Category.SelectByNdx(PendOrdersByVCReportOptions.VCMultiSelect, index);
            return IsCustomerSelected(index);
        }

        public string CustomerInactiveString
        {
            get
            {
                return Category.ItemInactive(PendOrdersByVCReportOptions.VCMultiSelect);
            }
        }

        /// <summary>
        /// Same id + 1 shift as SelectVendorByName.
        /// </summary>
        public bool SelectCustomerByName(string customerName)
        {
            int id = Category.SelectByName(PendOrdersByVCReportOptions.VCMultiSelect, customerName);
            return IsCustomerSelected(id + 1);
        }
    }
}

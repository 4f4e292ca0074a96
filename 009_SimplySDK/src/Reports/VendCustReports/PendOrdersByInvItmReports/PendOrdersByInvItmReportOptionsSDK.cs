/*
 * Wraps the pending-orders-by-inventory-item options model in a scriptable API of checks,
 * selections and enabled states. Each Check or Select method writes one option and then reads it
 * back, so its bool result confirms the new state. The constructor builds the model from the
 * supplied diff and creates a SelectCategorySDK helper, and every item-selection call passes the
 * model's ItemCategory to that helper. The show-location flag ties the controls together: it can
 * only be toggled while inventory items are chosen, and while it is on, grouping becomes available
 * and locations can be picked.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.General;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports;
using SimplySDK.Reports.Support;
using System;
using System.Collections;


namespace SimplySDK.Reports.VendCustReports.PendOrdersByInvItmReports
{
    public class PendOrdersByInvItmReportOptionsSDK : ReportOptionsSDK
    {
        /// <summary>
        /// Selection helper created in the constructor; every item-selection method delegates to it
        /// with the model's ItemCategory.
        /// </summary>
        private ICategorySDK m_category = null;

        /// <summary>
        /// The diff fixes the report variant, for example the vendor diff from
        /// PendPurOrdersByInvItmReportSDK. The model has to be set here because the option members
        /// below all read it.
        /// </summary>
        public PendOrdersByInvItmReportOptionsSDK(PendOrdersByInvItemReportVCDiff diff)
        {
            SetReportOptionsModel(new PendOrdersByInvItemReportOptions(diff));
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
        /// Cast with as, so it yields null if the stored model is of another type; the constructor
        /// stores a PendOrdersByInvItemReportOptions, so members dereference it directly.
        /// </summary>
        protected PendOrdersByInvItemReportOptions PendOrdersByInvItmReportOptions
        {
            get
            {
                return ReportOptions as PendOrdersByInvItemReportOptions;
            }
        }

        /// <summary>
        /// The flag lives on ItemCategory, the same object the selection methods pass to the
        /// helper.
        /// </summary>
        public bool IncludeInactive
        {
            get
            {
                return
                    PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory.IncludeInactive;
            }
            set
            {
                PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory.IncludeInactive = value;
            }
        }

        /// <summary>
        /// Summary and detail share one IsSummary flag, so selecting one clears the other; the
        /// return value reads the flag back.
        /// </summary>
        public bool SelectSummary()
        {
            PendOrdersByInvItmReportOptions.IsSummary = true;
            return IsSummarySelected();
        }

        public bool IsSummarySelected()
        {
            return PendOrdersByInvItmReportOptions.IsSummary;
        }

        public bool SelectDetail()
        {
            PendOrdersByInvItmReportOptions.IsSummary = false;
            return IsDetailSelected();
        }

        public bool IsDetailSelected()
        {
            return !PendOrdersByInvItmReportOptions.IsSummary;
        }

        /// <summary>
        /// The item types are codes in one InventoryType field: 4 here, then 2, 3 and 6 in the next
        /// three methods, each matched by an Is...Checked test. Setting one replaces the others.
        /// None of these methods consults the matching Is...Enabled method, so a caller that
        /// honours the enable rules must test it first.
        /// </summary>
        public bool CheckAllItems()
        {
            PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType = 4;
            return IsAllItemsChecked();
        }

        public bool CheckInventoryItems()
        {
            PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType = 2;
            return IsInventoryItemsChecked();
        }

        public bool CheckServiceItems()
        {
            PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType = 3;
            return IsServiceItemsChecked();
        }

        public bool CheckActivities()
        {
            PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType = 6;
            return IsActivitiesChecked();
        }

        public bool IsAllItemsChecked()
        {
            return PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType == 4;
        }

        public bool IsInventoryItemsChecked()
        {
            return PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType == 2;
        }

        public bool IsServiceItemsChecked()
        {
            return PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType == 3;
        }

        public bool IsActivitiesChecked()
        {
            return PendOrdersByInvItmReportOptions.InvtSelectWithLocation.InventoryType == 6;
        }

        /// <summary>
        /// All items, service items and activities are enabled only while show-location is off, and
        /// inventory items are always enabled. With show-location on, only code 2 stays enabled.
        /// </summary>
        public bool IsAllItemsEnabled()
        {
            return !IsShowLocationChecked();
        }

        public bool IsInventoryItemsEnabled()
        {
            return true;
        }

        public bool IsServiceItemsEnabled()
        {
            return !IsShowLocationChecked();
        }

        public bool IsActivitiesEnabled()
        {
            return !IsShowLocationChecked();
        }

        /// <summary>
        /// Writes GroupByLocationRdBtn only while show-location is on; otherwise nothing changes.
        /// The result is read from InvtSelectWithLocation.GroupByLocation, a different property, so
        /// it reports whatever the model holds there after the write.
        /// </summary>
        public bool CheckNoGrouping()
        {
            if (IsShowLocationChecked())
            {
                PendOrdersByInvItmReportOptions.GroupByLocationRdBtn = 1;
            }
            return IsNoGroupingChecked();
        }

        /// <summary>
        /// Same guard as CheckNoGrouping, writing 2 instead of 1.
        /// </summary>
        public bool CheckGroupByLocation()
        {
            if (IsShowLocationChecked())
            {
                PendOrdersByInvItmReportOptions.GroupByLocationRdBtn = 2;
            }
            return IsGroupByLocationChecked();
        }

        public bool IsNoGroupingChecked()
        {
            return !PendOrdersByInvItmReportOptions.InvtSelectWithLocation.GroupByLocation;
        }

        public bool IsGroupByLocationChecked()
        {
            return PendOrdersByInvItmReportOptions.InvtSelectWithLocation.GroupByLocation;
        }

        /// <summary>
        /// Both grouping choices are enabled exactly when show-location is checked, matching the
        /// guard in the two grouping Check methods.
        /// </summary>
        public bool IsNoGroupingEnabled()
        {
            return IsShowLocationChecked();
        }

        public bool IsGroupByLocationEnabled()
        {
            return IsShowLocationChecked();
        }

        /// <summary>
        /// Toggles rather than sets: calling it twice restores the original value, so the caller
        /// needs the return value to know the resulting state.
        /// </summary>
        public bool CheckShowForeign()
        {
            PendOrdersByInvItmReportOptions.ShowForeign = !PendOrdersByInvItmReportOptions.ShowForeign;
            return IsShowForeignChecked();
        }

        public bool IsShowForeignChecked()
        {
            return PendOrdersByInvItmReportOptions.ShowForeign;
        }

        /// <summary>
        /// Toggles ShowLocationInfo only when enabled, that is while InventoryType is 2; otherwise
        /// the call returns the unchanged flag. Turning it on disables the other item types and
        /// enables grouping and location selection.
        /// </summary>
        public bool CheckShowLocation()
        {
            if (IsShowLocationEnabled())
            {
                PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ShowLocationInfo = !PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ShowLocationInfo;
            }
            return IsShowLocationChecked();
        }

        public bool IsShowLocationChecked()
        {
            return PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ShowLocationInfo;
        }

        public bool IsShowLocationEnabled()
        {
            return IsInventoryItemsChecked();
        }

        public string GetAsAtDate()
        {
            return PendOrdersByInvItmReportOptions.ReportDate.AsAtDateUI.DateString;
        }

        /// <summary>
        /// The new date comes from ChangeDateString on the current AsAtDateUI and is assigned back,
        /// so that value object interprets the string.
        /// </summary>
        public void SetAsAtDate(string asAtDate)
        {
            PendOrdersByInvItmReportOptions.ReportDate.AsAtDateUI = PendOrdersByInvItmReportOptions.ReportDate.AsAtDateUI.ChangeDateString(asAtDate);
        }

        /// <summary>
        /// The list passed is AsAtDatesList, the same list SelectAsAtDateAtNdx indexes.
        /// </summary>
        public string[] GetAsAtDates()
        {
            return Helpers.GetDates(PendOrdersByInvItmReportOptions.ReportDate.AsAtDatesList.ToArray());
        }

        public void SelectAsAtDateAtNdx(int index)
        {
            BasicList<DateTime?> asAtDates = PendOrdersByInvItmReportOptions.ReportDate.AsAtDatesList;
            // Index is 1-based: SelectAsAtDateAtNdx(1) reads element 0 of AsAtDatesList, so 0 or a
            // value above the list count falls outside the list.
            DateTime? date = asAtDates[index - 1];
            PendOrdersByInvItmReportOptions.ReportDate.AsAtDateUI = PendOrdersByInvItmReportOptions.ReportDate.AsAtDateUI.ChangeDate(date);
        }

        /// <summary>
        /// Rebuilds the common-language list on each call and scans it for the entry whose ID
        /// equals DateRangeID; if none matches it returns an empty string.
        /// </summary>
        public string GetSelectedAsAtText()
        {
            int selectedAsAtId = PendOrdersByInvItmReportOptions.ReportDate.CommonLanguage.DateRangeID;
            Sage.Simply.Common.ListItemCollection list = PendOrdersByInvItmReportOptions.ReportDate.CommonLanguage.CreateCommonLanguageList();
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
        /// Matches DisplayString with exact, case-sensitive string equality and takes the first
        /// hit. An unknown name leaves selectedId at 0, so DateRangeID is set to 0 rather than
        /// kept.
        /// </summary>
        public void SelectAsAtByName(string name)
        {
            int selectedId = 0;
            Sage.Simply.Common.ListItemCollection list = PendOrdersByInvItmReportOptions.ReportDate.CommonLanguage.CreateCommonLanguageList();
            IBasicList listItems = list.ListCollection;
            foreach (Sage.Simply.Common.IListItem listItem in listItems)
            {
                if (listItem.DisplayString == name)
                {
                    selectedId = listItem.ID;
                    break;
                }
            }
            PendOrdersByInvItmReportOptions.ReportDate.CommonLanguage.DateRangeID = selectedId;
        }

        /// <summary>
        /// Returns null unless show-location is checked, so callers must test the result; otherwise
        /// the location picker works on the model's LocationCategory.
        /// </summary>
        public SelectLocationsSDK ClickSelectLocations()
        {
            if (IsShowLocationChecked())
            {
                return new SelectLocationsSDK(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.LocationCategory);
            }
            return null;
        }

        /// <summary>
        /// Reads the model's EnableOKButton; this class computes none of the rules behind it.
        /// </summary>
        public bool IsOKEnabled()
        {
            return PendOrdersByInvItmReportOptions.EnableOKButton;
        }

        public bool AreAllItemsSelected()
        {
            return Category.AreAllSelected(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory);
        }

        public bool AreNoneSelected()
        {
            return Category.AreNoneSelected(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory);
        }

        /// <summary>
        /// Negation of the helper's AreNoneSelected, so it and AreNoneSelected always return
        /// opposite values.
        /// </summary>
        public bool AnyItemsAreSelected()
        {
            return !Category.AreNoneSelected(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory);
        }

        public void ClickSelectAllItems()
        {
            Category.ClickSelectAll(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory);
        }

        public void SelectItems(ArrayList list)
        {
            Category.Select(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory, list);
        }

        public bool IsItemSelected(int index)
        {
            return Category.IsSelected(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory, index);
        }

        public IBasicList SelectedItems()
        {
            return Category.Selected(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory);
        }

        /// <summary>
        /// Selects by the given index and then queries IsSelected with that same index, so the bool
        /// reports whether the item at that position is now selected.
        /// </summary>
        public bool SelectItemByNdx(int index)
        {
            Category.SelectByNdx(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory, index);
            return IsItemSelected(index);
        }

        public string ItemInactiveString
        {
            get
            {
                return Category.ItemInactive(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory);
            }
        }

        public bool SelectItemByName(string itemName)
        {
            int id = Category.SelectByName(PendOrdersByInvItmReportOptions.InvtSelectWithLocation.ItemCategory, itemName);
            // SelectByName returns an id one less than the index IsSelected takes, so id + 1 is
            // checked; for example an id of 0 is checked as index 1.
            return IsItemSelected(id + 1);
        }
    }
}

using System;

using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
{
    /// <summary>
    /// A class to manage account selection lists
    /// </summary>
    public class SelectCategorySDK : ICategorySDK
    {
        /// <summary>
        /// Determines whether all the items on the select account list are selected
        /// </summary>
        /// <param name="category">the account category type</param>
        public bool AreAllSelected(IMultiSelect category)
        {
            int recordCount = category.CreateList().Count;
            int selectedCount = category.SelectedItemIdList.Count;
            // Compares counts only, so a selection list holding duplicates or IDs missing from the
            // list can still report all selected.
            return recordCount == selectedCount;
        }

        /// <summary>
        /// Determines whether no items on the specified account category are selected
        /// </summary>
        /// <param name="category">the account category type</param>
        public bool AreNoneSelected(IMultiSelect category)
        {
            return category.SelectedItemIdList.Count == 0;
        }

        /// <summary>
        /// Figures out which items are selected
        /// </summary>
        /// <param name="category">the account category type</param>
        public IBasicList Selected(IMultiSelect category)
        {
            return category.SelectedItemIdList;
        }

        /// <summary>
        /// Preselects the specified account list items
        /// </summary>
        /// <param name="category">the account category list</param>
        /// <param name="indexes">the array of index(es) to select</param>
        public void Select(SelectCategory category, System.Collections.ArrayList indexes)
        {
            ListItemCollection list = category.CreateList();
            IBasicList selectedIds = new BasicList<int>();
            foreach (int i in indexes)
            {
                selectedIds.Add(ConvertNdxToID(list, i));
            }
            // The selection is replaced by the converted IDs, not merged with it.
            category.CopyOverSelectedIDs(selectedIds);
        }

        /// <summary>
        /// Displays the inactive text (if any are inactive)
        /// </summary>
        /// <param name="category">the account category type</param>
        public string ItemInactive(IMultiSelect category)
        {
            return category.InactiveString;
        }

        /// <summary>
        /// Determines whether the item with the specified index on the specifed account our list is selected
        /// </summary>
        /// <param name="category">the account category type</param>
        /// <param name="index">the index</param>
        /// <returns>true if it's been selected</returns>
        public bool IsSelected(SelectCategory category, int index)
        {
            ListItemCollection list = category.CreateList();
            // The index is 1-based; index 1 checks the first item's ID.
            return category.IsIDSelected(ConvertNdxToID(list, index));
        }

        /// <summary>
        /// Determines whether the item with the specifed name on the account category list is selected
        /// </summary>
        /// <param name="category">the account category type</param>
        /// <param name="name">the account name</param>
        /// <returns>true if it has been selected, false otherwise</returns>
        public bool IsSelectedByName(SelectCategory category, String name)
        {
            ListItemCollection list = category.CreateList();
            IListItem item = list.FindItem(name);

            // An unknown name is reported as not selected rather than raising an error.
            if (item != null)
            {
                foreach (int selectedIds in category.SelectedItemIdList)
                {
                    if (selectedIds == item.ID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Selects the items by their specified index on their appropriate list
        /// </summary>
        /// <param name="category">the account category type</param>
        /// <param name="index">the index</param>
        public void SelectByNdx(SelectCategory category, int index)
        {
            ListItemCollection list = category.CreateList();
            category.ClearAndAddSelectedID(ConvertNdxToID(list, index));
        }

        /// <summary>
        /// Selects the item with the specified name on the specified account category list
        /// </summary>
        /// <param name="category">the account category type</param>
        /// <param name="name">the name</param>
        /// <returns>the index of the item</returns>
        public int SelectByName(SelectCategory category, string name)
        {
            ListItemCollection list = category.CreateList();
            IListItem item = list.FindItem(name);
            // Selection is replaced by the one item; a name FindItem cannot resolve gives null and
            // item.ID throws.
            category.SelectedItemIdList.Clear();
            category.SelectedItemIdList.Add(item.ID);
            // The returned index is 0-based, unlike the 1-based indexes these methods accept.
            return ConvertIDtoNdx(list, item.ID);
        }

        /// <summary>
        /// Checks the select all button on the widget
        /// </summary>
        /// <param name="category">the account category type</param>
        public void ClickSelectAll(IMultiSelect category)
        {
            // The handler is invoked directly with a placeholder sender and empty args, imitating
            // the button click.
            Object sender = new Object();
            EventArgs e = new EventArgs();
            category.OnSelectAllClicked(sender, e);
        }

        private int ConvertNdxToID(ListItemCollection list, int index)
        {
            // Index is 1-based: index 1 maps to ListCollection[0].
            int id = ((IListItem)list.ListCollection[index - 1]).ID;
            return id;
        }

        private int ConvertIDtoNdx(ListItemCollection list, int id)
        {
            int cnt = 0;
            foreach (IListItem tmp in list.ListCollection)
            {
                if (tmp.ID == id)
                {
                    return cnt;
                }
                cnt++;
            }

            // If the ID is not found the count of items is returned, one past the last valid
            // 0-based position.
            return cnt;
        }
    }
}

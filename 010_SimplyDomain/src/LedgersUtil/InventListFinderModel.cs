/*
 * Model behind the inventory item finder. It adds four things to InventListModel: a list of finder
 * column descriptions whose order follows the company sort setting, a category pick list headed by
 * an "All" entry, a list that wraps each item record together with the journal location, and the
 * user's "bypass search" and "bypass category" preferences. The wrapped list is filtered by
 * SelectedCategory only when RefillInventoryListByLocation runs, either directly, through Reload,
 * or when the property sees that its count no longer matches the base collection. Changes to the
 * bypass preferences are made inside TransactionManager transactions.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Journals;
using Simply.Domain.Utility;
using System;
using System.Collections.Generic;

namespace Simply.Domain.LedgersUtil
{
    public class InventListFinderModel : InventListModel
    {
        /// <summary>
        /// Matches the value stored with the "All" entry of CategoryList and the starting value of
        /// m_selectedCategory, and it means that no category filter applies.
        /// </summary>
        public const int CATEGORY_ALL = -1;

        private List<InvtFinderColumnInfo> m_columnInfoList = new List<InvtFinderColumnInfo>();

        private ListItemCollection m_categoryList;

        private IJourWithLocation m_location;

        private IBasicList m_listByLocation;

        private int m_selectedCategory = -1;

        public List<InvtFinderColumnInfo> ColumnInfoList
        {
            get
            {
                return m_columnInfoList;
            }
        }

        public IJourWithLocation Location
        {
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }

        /// <summary>
        /// On first read, every record in the base collection is wrapped, with no category filter.
        /// Later reads rebuild the list through RefillInventoryListByLocation whenever its count
        /// differs from the base collection's count.
        /// </summary>
        public IBasicList InventoryListByLocation
        {
            get
            {
                if (m_listByLocation == null)
                {
                    m_listByLocation = new BasicList<InventListRecByLocation>();
                    foreach (InventListRec item in base.ListCollection)
                    {
                        m_listByLocation.Add(new InventListRecByLocation(item, m_location));
                    }
                }
                else if (m_listByLocation.Count != base.ListCollection.Count)
                {
                    RefillInventoryListByLocation();
                }
                return m_listByLocation;
            }
        }

        public bool DefaultBypassCategory
        {
            get
            {
                return UserPreference2.Instance.SkpInvCat;
            }
            set
            {
                UserPreference2.Instance.SkpInvCat = value;
            }
        }

        /// <summary>
        /// Built once and then cached, so categories added later do not appear in it. The list is
        /// sorted before "All" is inserted, so "All" stays at index 0 and carries the value -1,
        /// which is CATEGORY_ALL.
        /// </summary>
        public ListItemCollection CategoryList
        {
            get
            {
                if (m_categoryList == null)
                {
                    m_categoryList = new ListItemCollection();
                    foreach (InventCategory inventCategory in InventCategories.Instance.InventCategoryList)
                    {
                        m_categoryList.AddOneDataLine(inventCategory.CategoryNameInCurrentLang, inventCategory.Id);
                    }
                    m_categoryList.SortByDisplayString();
                    m_categoryList.InsertOneDataLine(0, SimplyLanguage.Instance.GetString("Misc", "MISC_ALL"), -1);
                }
                return m_categoryList;
            }
        }

        /// <summary>
        /// Write-only. The new value takes effect at the next refill of the location list, not at
        /// once.
        /// </summary>
        public int SelectedCategory
        {
            set
            {
                m_selectedCategory = value;
            }
        }

        public InventListFinderModel()
        {
        }

        public InventListFinderModel(bool includeInactive)
            : base(includeInactive)
        {
        }

        public InventListFinderModel(IListRecFilter filter)
            : base(filter)
        {
        }

        /// <summary>
        /// Sets up a filtered base list and keeps the journal location that each wrapped record
        /// uses.
        /// </summary>
        public InventListFinderModel(IJourWithLocation location)
            : base(new InventListRecFilter(false, false, 7))
        {
            m_location = location;
        }

        /// <summary>
        /// Refills after the base reload so that the location list and its category filter reflect
        /// the new records.
        /// </summary>
        public override void Reload()
        {
            base.Reload();
            RefillInventoryListByLocation();
        }

        /// <summary>
        /// Column order depends on InventorySortByPartCode. With quantity shown and sorting by part
        /// code, the order is ItemNumber, Type, Quantity, Description. With quantity shown and
        /// sorting by name, it is Description, Type, Quantity, ItemNumber. Without quantity, it is
        /// ItemNumber, Description or Description, ItemNumber. Category is added at the end
        /// whenever HasInvCat is set.
        /// </summary>
        public void FillFinderColumnsInfo(bool showQuantity)
        {
            m_columnInfoList.Clear();
            if (showQuantity)
            {
                m_columnInfoList.Add(new InvtFinderColumnInfo(InventFinderColumnType.Type, 78, "TypeInEnglish", "TypeInFrench"));
                m_columnInfoList.Add(new InvtFinderColumnInfo(InventFinderColumnType.Quantity, 78, "QuantityString", "QuantityString"));
            }
            int index = CompOther.Instance.InventorySortByPartCode() ? 0 : m_columnInfoList.Count;
            m_columnInfoList.Insert(index, new InvtFinderColumnInfo(InventFinderColumnType.ItemNumber, 188, "PartCode", "PartCode"));
            index = ((!CompOther.Instance.InventorySortByPartCode()) ? 0 : m_columnInfoList.Count);
            m_columnInfoList.Insert(index, new InvtFinderColumnInfo(InventFinderColumnType.Description, 278, "Name", "NameF"));
            if (CompOther.Instance.HasInvCat)
            {
                m_columnInfoList.Add(new InvtFinderColumnInfo(InventFinderColumnType.Category, 100, "CategoryInEnglish", "CategoryInFrench"));
            }
        }

        /// <summary>
        /// Turns the base add-on item into an InventListRec with the same ID. The display string
        /// goes into PartCode or Name, whichever field the list is sorted by, so the new entry
        /// sorts with the others.
        /// </summary>
        public override IListItem CreateAddOnListItem()
        {
            IListItem listItem = base.CreateAddOnListItem();
            InventListRec inventListRec = ListRecManager.CreateListRecInstance() as InventListRec;
            inventListRec.ID = listItem.ID;
            if (CompOther.Instance.InventorySortByPartCode())
            {
                inventListRec.PartCode = listItem.DisplayString;
            }
            else
            {
                inventListRec.Name = listItem.DisplayString;
            }
            return inventListRec;
        }

        /// <summary>
        /// Only changed settings are saved. The change helpers toggle the stored value, and they
        /// are only called when the stored value differs from the requested one, so toggling leaves
        /// the requested value. For example, stored false and requested true toggles to true. When
        /// both settings change, both are toggled in one transaction.
        /// </summary>
        public void SaveBypassSearchAndCategory(bool bypassSearch, bool bypassCategory)
        {
            if (bypassSearch != DefaultBypassSearch && bypassCategory != DefaultBypassCategory)
            {
                SimplySystem.Instance.TransactionManager.DoTransaction(ChangeByPassSearchAndCategory);
            }
            else if (bypassSearch != DefaultBypassSearch)
            {
                SaveBypassSearch(bypassSearch);
            }
            else if (bypassCategory != DefaultBypassCategory)
            {
                SimplySystem.Instance.TransactionManager.DoTransaction(ChangeByPassCategory);
            }
        }

        /// <summary>
        /// Keeps a record when no category is selected, when its ID is -4, or when its CategoryID
        /// equals the selected category. Every other record is skipped.
        /// </summary>
        public void RefillInventoryListByLocation()
        {
            if (m_listByLocation == null)
            {
                m_listByLocation = new BasicList<InventListRecByLocation>();
            }
            m_listByLocation.Clear();
            foreach (InventListRec item in base.ListCollection)
            {
                if (m_selectedCategory != -1 && item.ID != -4 && m_selectedCategory != item.CategoryID)
                {
                    continue;
                }
                m_listByLocation.Add(new InventListRecByLocation(item, m_location));
            }
        }

        /// <summary>
        /// Always returns true. Used as the transaction body for a category-only change.
        /// </summary>
        private bool ChangeByPassCategory()
        {
            DefaultBypassCategory = !DefaultBypassCategory;
            return true;
        }

        private bool ChangeByPassSearchAndCategory()
        {
            DefaultBypassSearch = !DefaultBypassSearch;
            DefaultBypassCategory = !DefaultBypassCategory;
            return true;
        }
    }
}

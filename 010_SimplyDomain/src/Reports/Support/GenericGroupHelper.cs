/*
 * Splits a flat list of report rows into labelled groups, which can be nested, and maps journal
 * types to journal books for drill-down. Group copies the input, finds the grouping property by
 * reflection on the first row's type, and hands off to a subclass that creates one
 * GroupedDataObjects per grouping value. The shared step moves each matching row out of the
 * working copy, so a row lands only in the first group that claims it. A sub-helper, when given,
 * regroups each group's rows, which builds a tree whose leaves hold rows. GetDoubleTotalAmount
 * walks that tree to total an amount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using System.Reflection;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.Support
{

    #region generic group helpers

    /// <summary>
    /// Base for grouping strategies: subclasses decide which groups exist and in what order, while
    /// this class moves rows into groups and applies the optional sub-helper to each group.
    /// </summary>
    public abstract class GenericGroupHelper
    {
        /// <summary>
        /// Optional helper for the next grouping level; when null, groups hold rows directly.
        /// </summary>
        GenericGroupHelper m_helper;

        /// <summary>
        /// Name of the row property whose value decides group membership; an empty name is passed
        /// by some subclass constructors.
        /// </summary>
        string m_propertyName;

        protected GenericGroupHelper Helper
        {
            get { return m_helper; }
        }

        protected string PropertyName
        {
            get { return m_propertyName; }
        }

        public GenericGroupHelper(string propertyName)
        {
            m_propertyName = propertyName;
        }

        public GenericGroupHelper(string propertyName, GenericGroupHelper subGroupHelper)
            : this(propertyName)
        {
            m_helper = subGroupHelper;
        }

        /// <summary>
        /// Returns a new list of GroupedDataObjects and leaves the caller's list unchanged, because
        /// rows are removed only from a copy. All rows are assumed to share the first row's type.
        /// </summary>
        public IBasicList Group(IBasicList datas)
        {
            IBasicList grouped = new BasicList<GroupedDataObjects>();

            // Empty input gives an empty result before togroup[0] is read.
            if ( datas.Count == 0 )
                return grouped;

            IBasicList togroup = ListUtil.CreateAnotherBasicListAndAddRange(datas);

            Type dataType = togroup[0].GetType();

            // GetProperty returns null when no public property has that name; the subclass then
            // gets a null property.
            PropertyInfo property = dataType.GetProperty(m_propertyName);

            Group(togroup, grouped, dataType, property);

            return grouped;
        }


        /// <summary>
        /// Subclasses create the groups and, for each one, normally call the five-argument Group
        /// overload, which fills the group and appends it.
        /// </summary>
        protected abstract void Group(IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property);

        /// <summary>
        /// Recursive total: when the group's children are sub-groups, it adds their totals; when
        /// they are rows, it reads the named double property from each row. For example, sub-groups
        /// holding rows of 1.5 and 2.25, and of 3.0, total 3.75 + 3.0 = 6.75, before any effect of
        /// DiscardDecs.
        /// </summary>
        public static double GetDoubleTotalAmount(GroupedDataObjects groupedData, string propertyName)
        {
            // A null or empty group totals 0 without reflection.
            if (groupedData.GroupedObjects == null || groupedData.GroupedObjects.Count == 0)
                return 0;
            Type dataType = groupedData.GroupedObjects[0].GetType();
            // On a non-final group this looks up the property on GroupedDataObjects; the result is
            // only used in the row branch.
            PropertyInfo property = dataType.GetProperty(propertyName);

            double sum = 0;
            if (!groupedData.IsFinalGroup)
                foreach (GroupedDataObjects subGroupedData in groupedData.GroupedObjects)
                    sum = MiscDll.DiscardDecs(sum + GetDoubleTotalAmount(subGroupedData, propertyName),
                                            Currencies.Instance.GetHomeCurrencyDec());
            else
                foreach (object data in groupedData.GroupedObjects)
                {
                    // The unbox requires the property to be declared as double.
                    double dataAmount = (double)property.GetValue(data, null);
                    // The running sum goes through DiscardDecs with the home currency's decimal
                    // count after every addition, not only once at the end.
                    sum = MiscDll.DiscardDecs(sum + dataAmount,
                                            Currencies.Instance.GetHomeCurrencyDec());
                }
            return sum;
        }

        /// <summary>
        /// Applies the sub-helper to an already filled group and appends it only if rows remain; a
        /// null group is ignored.
        /// </summary>
        protected virtual void AddOneGroup(IBasicList grouped, GroupedDataObjects oneGroup)
        {
            if (oneGroup == null)
                return;

            if (m_helper != null)
                oneGroup.GroupedObjects = m_helper.Group(oneGroup.GroupedObjects);

            if (oneGroup.GroupedObjects.Count > 0)
                grouped.Add(oneGroup);
        }

        /// <summary>
        /// Fills oneGroup from togroup and appends it to grouped. Matched rows are removed from
        /// togroup, so groups created later never see them, and the order in which groups are
        /// created decides where a row goes.
        /// </summary>
        protected virtual void Group(IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property, GroupedDataObjects oneGroup)
        {
            if (togroup.Count == 0)
                return;

            // The loop runs over a copy because rows are removed from togroup while it runs.
            IBasicList candidates = ListUtil.CreateAnotherBasicListAndAddRange(togroup);

            foreach (object data in candidates)
            {
                if (BelongToGroup(data, oneGroup, property))
                {
                    oneGroup.GroupedObjects.Add(data);
                    togroup.Remove(data);
                }
            }

            // Sub-grouping runs after membership is decided, so oneGroup ends up holding
            // sub-groups instead of rows.
            if (m_helper != null)
                oneGroup.GroupedObjects = m_helper.Group(oneGroup.GroupedObjects);

            // Groups that end up empty, either with no matches or after sub-grouping, are dropped
            // from the result.
            if (oneGroup.GroupedObjects.Count > 0)
                grouped.Add(oneGroup);
        }

        /// <summary>
        /// Default rule: a row belongs when its property, which must be a boxed int, equals the
        /// group's ID.
        /// </summary>
        protected virtual bool BelongToGroup(object data, GroupedDataObjects group, PropertyInfo info)
        {
            return (int)info.GetValue(data, null) == group.GroupingID;
        }
    }


    /// <summary>
    /// One node of the grouping tree: a label, an ID, a book ID and either rows or child groups in
    /// GroupedObjects.
    /// </summary>
    public class GroupedDataObjects
    {
        /// <summary>
        /// Set only through constructors; remains null when the int-only constructor is used.
        /// </summary>
        private string m_grouping;
        private int m_groupingID;
        private SIMPLY_BOOK_ID m_bookID;

        private IBasicList m_groupedObjects;

        public string Grouping
        {
            get { return m_grouping; }
        }

        public int GroupingID
        {
            get { return m_groupingID; }
            set { m_groupingID = value; }
        }

        public SIMPLY_BOOK_ID BookID
        {
            get { return m_bookID; }
            set { m_bookID = value; }
        }

        public IBasicList GroupedObjects
        {
            get { return m_groupedObjects; }
            set { m_groupedObjects = value; }
        }

        /// <summary>
        /// Decides whether GroupedObjects holds rows (true) or child groups (false) by looking only
        /// at the first element, so it assumes the list is homogeneous. Null gives false and an
        /// empty list gives true.
        /// </summary>
        public bool IsFinalGroup
        {
            get
            {
                if (m_groupedObjects == null)
                    return false;
                else
                    return m_groupedObjects.Count == 0 || !(m_groupedObjects[0] is GroupedDataObjects);
            }
        }

        public GroupedDataObjects(string grouping)
        {
            m_grouping = grouping;
        }

        public GroupedDataObjects(int groupingID)
        {
            m_groupingID = groupingID;
        }

        public GroupedDataObjects(string grouping, int groupingID)
        {
            m_grouping = grouping;
            m_groupingID = groupingID;
        }

        public GroupedDataObjects(string grouping, int groupingID, SIMPLY_BOOK_ID bookID)
        {
            m_grouping = grouping;
            m_groupingID = groupingID;
            m_bookID = bookID;
        }

        /// <summary>
        /// Wraps the given list, without copying it, in a single group with an empty label so that
        /// ungrouped data has the same shape as grouped output.
        /// </summary>
        public static IBasicList CreateGroupForUngroupedData(IBasicList data)
        {
            IBasicList grouped = new BasicList<GroupedDataObjects>();
            GroupedDataObjects oneGroup = new GroupedDataObjects("");
            oneGroup.GroupedObjects = data;
            grouped.Add(oneGroup);
            return grouped;
        }
    }


    /// <summary>
    /// Creates one group per entry of a fixed list of grouping values, in that list's order; for
    /// example, values {2, 5} give a group 2 followed by a group 5, with empty groups dropped.
    /// </summary>
    public abstract class GroupByHelperBase : GenericGroupHelper
    {
        private IBasicList m_groupingDatas;

        public GroupByHelperBase(IBasicList groupingDatas)
            : this(groupingDatas, "", null)
        {

        }

        public GroupByHelperBase(IBasicList groupingDatas, string propertyName)
            : this(groupingDatas, propertyName, null)
        {

        }

        public GroupByHelperBase(IBasicList groupingDatas, string propertyName, GenericGroupHelper subGroupHelper)
            : base(propertyName, subGroupHelper)
        {
            // An empty list of grouping values would create no groups and so drop every row.
            SimplyAssert.IsTrue(groupingDatas.Count > 0, "There has to be at least one grouping data in order to do grouping.");
            m_groupingDatas = groupingDatas;
        }

        /// <summary>
        /// Rows whose value matches no grouping entry stay in togroup and do not appear in the
        /// output.
        /// </summary>
        protected override void Group(IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property)
        {
            foreach (object groupingData in m_groupingDatas)
                Group(groupingData, togroup, grouped, dataType, property);
        }



        protected virtual void Group(object grouping, IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property)
        {
            GroupedDataObjects oneGroup = CreateGroupedDataObject(grouping, dataType);
            Group(togroup, grouped, dataType, property, oneGroup);
        }


        /// <summary>
        /// By default the grouping value is itself the int ID; subclasses reuse this to turn a
        /// value into an ID.
        /// </summary>
        protected virtual int GetGroupingId(object groupingData)
        {
            return (int)groupingData;
        }

        /// <summary>
        /// Label hook; the base gives every group an empty label.
        /// </summary>
        protected virtual string GetGroupingString(object groupingData)
        {
            return "";
        }

        /// <summary>
        /// The group's list is created for the row type, so its element type matches the rows added
        /// to it.
        /// </summary>
        protected virtual GroupedDataObjects CreateGroupedDataObject(object groupingData, Type dataType)
        {
            return new GroupedDataObjects(GetGroupingString(groupingData), GetGroupingId(groupingData))
                        { GroupedObjects = ListUtil.CreateBasicListWithType(dataType)};
        }
    }

    /// <summary>
    /// Groups rows by department ID, with an optional leading "no department" group (ID 0) and an
    /// optional trailing "other departments" group (ID -1).
    /// </summary>
    public class GroupByDepartmentHelper : GroupByHelperBase
    {
        private DepartmentsCategory m_selectDepts;
        /// <summary>
        /// IDs of the departments in the category's list, rebuilt on each Group call; BelongToGroup
        /// reads it, so it must be filled before any group is formed.
        /// </summary>
        private IBasicList m_availableDepts;

        public GroupByDepartmentHelper(DepartmentsCategory selectDepts, string propertyName)
            : this(selectDepts, propertyName, null)
        {

        }

        public GroupByDepartmentHelper(DepartmentsCategory selectDepts, string propertyName, GenericGroupHelper subGroupHelper)
            : base(selectDepts.SelectedItemIdList, propertyName, subGroupHelper)
        {
            m_selectDepts = selectDepts;
        }

        protected override void Group(IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property)
        {
            m_availableDepts = new BasicList<int>();
            // Built before any group is formed because every test in BelongToGroup except the one
            // for ID 0 consults this list.
            foreach (IListItem item in m_selectDepts.CreateList().ListCollection)
                m_availableDepts.Add(item.ID);

            if (m_selectDepts.IncludeNoDepts)
                // must add no dept firstly because grouping based on "no dept" check fields value directely.
                Group(0, togroup, grouped, dataType, property);

            // Creates the groups for the selected department IDs, in selection order.
            base.Group(togroup, grouped, dataType, property);

            // Runs last so that "other" only picks up rows left over by the selected groups.
            if (m_selectDepts.IncludeOtherDepts)
                Group(-1, togroup, grouped, dataType, property);
        }


        /// <summary>
        /// IDs 0 and -1 get fixed localized labels; any other ID is looked up as a real department
        /// description.
        /// </summary>
        protected override string GetGroupingString(object groupingData)
        {
            int groupingID = GetGroupingId(groupingData);

            switch (groupingID)
            {
                case 0:
                    return SimplyLanguage.Instance.GetString("Vencenag", "VENCENNODEPT");
                case -1:
                    return SimplyLanguage.Instance.GetString("Vencenag", "VENCENOTHERDEPT");
                default:
                    return Departments.Instance.GetDeptInfoByDeptId(GetGroupingId(groupingData)).DeptDescInCurrentLang;
            }
        }

        /// <summary>
        /// Example: available {3, 5, 7} and selected {3, 5}. A row with department 7 matches
        /// neither group 3 nor group 5 but passes every test for group -1; a row with department 9
        /// fails the availability test and lands in no group.
        /// </summary>
        protected override bool BelongToGroup(object data, GroupedDataObjects group, PropertyInfo info)
        {
            int dataDept = (int)info.GetValue(data, null);

            // The no-department group only compares against 0 and skips the availability check.
            if (group.GroupingID == 0)
                return dataDept == 0;

            if (!m_availableDepts.Contains(dataDept))
                return false;

            if (group.GroupingID > 0 && group.GroupingID != dataDept)
                return false;

            // Rows of selected departments are kept out of "other" even if they are still in
            // togroup.
            if (group.GroupingID == -1 && m_selectDepts.SelectedItemIdList.Contains(dataDept))
                return false;

            return true;
        }
    }

    /// <summary>
    /// Grouping by int values whose labels come from a separate item list; the item property names
    /// are resolved by reflection.
    /// </summary>
    public class GroupByHelper : GroupByHelperBase
    {
        /// <summary>
        /// Items that supply labels; they must be non-empty and share one type, since the type is
        /// read from the first item.
        /// </summary>
        private IBasicList m_groupingItems;

        private string m_propertyID;
        private string m_propertyString;

        public GroupByHelper(IBasicList groupingDatas, IBasicList groupingItems, string itemPropertyID, string itemPropertyName)
            : this(groupingDatas, "", groupingItems, itemPropertyID, itemPropertyName)
        {
        }

        public GroupByHelper(IBasicList groupingDatas, string propertyName, IBasicList groupingItems, string itemPropertyID, string itemPropertyName)
            : this(groupingDatas, propertyName, null, groupingItems, itemPropertyID, itemPropertyName)
        {
        }

        public GroupByHelper(IBasicList groupingDatas, string propertyName, GenericGroupHelper subGroupHelper, IBasicList groupingItems, string itemPropertyID, string itemPropertyName)
            : base(groupingDatas, propertyName, subGroupHelper)
        {
            m_groupingItems = groupingItems;
            m_propertyID = itemPropertyID;
            m_propertyString = itemPropertyName;
        }

        /// <summary>
        /// Scans the items for one whose ID property, unboxed as int, equals the grouping ID, and
        /// returns its name property; with no match the label is empty.
        /// </summary>
        protected override string GetGroupingString(object groupingData)
        {
            int groupingId = GetGroupingId(groupingData);

            Type itemType = m_groupingItems[0].GetType();
            PropertyInfo idInfo = itemType.GetProperty(m_propertyID);
            PropertyInfo stringInfo = itemType.GetProperty(m_propertyString);

            foreach (object item in m_groupingItems)
            {
                if ((int)idInfo.GetValue(item, null) == groupingId )
                    return stringInfo.GetValue(item, null) as string;
            }
            return "";
        }
    }

    /// <summary>
    /// Grouping by int values whose labels come from IListItem entries matched on ID.
    /// </summary>
    public class GroupByListItemHelper : GroupByHelperBase
    {
        private IBasicList m_listItems;

        public GroupByListItemHelper(IBasicList groupingDatas, IBasicList listItems)
            : this(groupingDatas, "", listItems)
        {
        }

        public GroupByListItemHelper(IBasicList groupingDatas, string propertyName, IBasicList listItems)
            : this(groupingDatas, propertyName, null, listItems)
        {
        }

        public GroupByListItemHelper(IBasicList groupingDatas, string propertyName, GenericGroupHelper subGroupHelper, IBasicList listItems)
            : base(groupingDatas, propertyName, subGroupHelper)
        {
            m_listItems = listItems;
        }

        /// <summary>
        /// Linear search by ID; an unmatched ID gives an empty label.
        /// </summary>
        protected override string GetGroupingString(object groupingData)
        {
            int groupingId = GetGroupingId(groupingData);

            foreach (IListItem item in m_listItems)
            {
                if (item.ID == groupingId)
                    return item.DisplayString;
            }
            return "";
        }
    }

    /// <summary>
    /// Forms groups from the values found in the data, not from a preset list, in order of first
    /// appearance.
    /// </summary>
    public class GroupCollectionByIDHelper : GenericGroupHelper
    {
        public GroupCollectionByIDHelper(string propertyName)
            : base(propertyName)
        {

        }

        public GroupCollectionByIDHelper(string propertyName, GenericGroupHelper subGroupHelper)
            : base(propertyName, subGroupHelper)
        {
        }

        protected override void Group(IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property)
        {
            // Each pass takes the first remaining row's ID; that row always matches its own group
            // under the default rule and is removed, so the loop ends.
            while (togroup.Count > 0)
            {
                int groupingID = (int)property.GetValue(togroup[0], null);
                GroupedDataObjects oneGroup = new GroupedDataObjects(groupingID);
                oneGroup.GroupedObjects = ListUtil.CreateAnotherBasicList(togroup);
                Group(togroup, grouped, dataType, property, oneGroup);
            }
        }
    }


    /// <summary>
    /// Groups by location ID, labelled with the location's group code from the current location
    /// settings.
    /// </summary>
    public class GroupByLocationHelper : GroupByHelperBase
    {
        public GroupByLocationHelper(IBasicList groupingDatas, string propertyName)
            : base(groupingDatas, propertyName)
        {

        }

        public GroupByLocationHelper(IBasicList groupingDatas, string propertyName, GenericGroupHelper subGroupHelper)
            : base(groupingDatas, propertyName, subGroupHelper)
        {
        }

        /// <summary>
        /// Unmatched IDs give an empty label.
        /// </summary>
        protected override string GetGroupingString(object groupingData)
        {
            int groupingId = GetGroupingId(groupingData);

            foreach (InvLocation item in Locations.Instance.Settings)
            {
                if (item.ID == groupingId)
                    return item.GrpCode;
            }
            return "";
        }
    }

    #endregion

    #region helpers for Drilldown

    /// <summary>
    /// Cash receipt journals map to the cash receipts book; every other journal type maps to cash
    /// payments.
    /// </summary>
    public class AccountDrillDown : ModuleDrillDown
    {
        public override SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            return jourType == JOURNALTYPES.CASHRCT ? SIMPLY_BOOK_ID.SIMPLY_BOOK_CASHRECEIPTS : SIMPLY_BOOK_ID.SIMPLY_BOOK_CASHPAYMENTS;
        }
    }

    public class VendorDrillDown : ModuleDrillDown
    {
        public override DrillDownToReport GetAgedDetailReportDrillDown()
        {
            return new DrillDownVendorAgedDetail();
        }

        public override SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            // CREDIT maps to payments; any other type maps to purchases.
            return jourType == JOURNALTYPES.CREDIT ? SIMPLY_BOOK_ID.SIMPLY_BOOK_PAYMENTS : SIMPLY_BOOK_ID.SIMPLY_BOOK_PURCHASES;;
        }
    }

    public class CustomerDrillDown : ModuleDrillDown
    {
        public override DrillDownToReport GetAgedDetailReportDrillDown()
        {
            return new DrillDownCustomerAgedDetail();
        }

        public override SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            // CREDIT maps to receipts; any other type maps to sales.
            return jourType == JOURNALTYPES.CREDIT ? SIMPLY_BOOK_ID.SIMPLY_BOOK_RECEIPTS : SIMPLY_BOOK_ID.SIMPLY_BOOK_SALES;;
        }
    }

    public class EmployeeDrillDown : ModuleDrillDown
    {
        public override DrillDownToReport GetAgedDetailReportDrillDown()
        {
            return new DrillDownEmployeeAgedDetail();
        }

        public override SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            // Every journal type maps to the payroll book.
            return SIMPLY_BOOK_ID.SIMPLY_BOOK_PAYROLL;
        }
    }


    public class InventoryDrillDown : ModuleDrillDown
    {

        public override SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            // DEBIT maps to inventory issues; any other type maps to inventory receipts.
            return jourType == JOURNALTYPES.DEBIT ? SIMPLY_BOOK_ID.SIMPLY_BOOK_INVENTORYISSUES : SIMPLY_BOOK_ID.SIMPLY_BOOK_INVENTORYRECEIPTS;
        }
    }

    public class DepositSlipDrillDown : ModuleDrillDown
    {
        public override SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            // Every journal type maps to the deposit book.
            return SIMPLY_BOOK_ID.SIMPLY_BOOK_CASHRECEIPTS_DEPOSIT;
        }
    }

    #endregion

    #region Helpers for ITLine Drill Down

    /// <summary>
    /// Turns a line's source journal and record ID into a drill-down target.
    /// </summary>
    public class ITLineDrillDown
    {
        private SIMPLY_BOOK_ID m_jourId;
        private int m_ITRecId;

        public ITLineDrillDown(Sage.Simply.Common.IT_JOURTYPES ITJourId, int ITRecId)
        {
            // The line's journal type is converted to a book ID once, in the constructor.
            m_jourId = (SIMPLY_BOOK_ID)(ITMiscDll.GetJourFromIT((int)ITJourId));
            m_ITRecId = ITRecId;
        }

        /// <summary>
        /// Only purchases, payments and sales have a source target; every other book returns null,
        /// so callers must handle that case.
        /// </summary>
        public Simply.Framework.Domain.Reports.DrillDownInfo CreateDrillDownInfoBySource()
        {
            if (m_jourId == SIMPLY_BOOK_ID.SIMPLY_BOOK_PURCHASES)
                return new DrillDownToPurchaseJournal(m_ITRecId);
            if (m_jourId == SIMPLY_BOOK_ID.SIMPLY_BOOK_PAYMENTS)
                return new DrillDownToPaymentJournal(m_ITRecId);
            if (m_jourId == SIMPLY_BOOK_ID.SIMPLY_BOOK_SALES)
                return new DrillDownToSalesJournal(m_ITRecId);
            return null;
        }

        public Simply.Framework.Domain.Reports.DrillDownInfo CreateDrillDownInfoByJNum()
        {
            // The stored record ID is not used here.
            return new Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports();
        }    
    }
    #endregion
}

/*
 * Provides stateless helpers shared by inventory and analysis reports. They turn location options
 * into indent, visibility and viewer choices. They add item number and description columns in an
 * order set by the company key setting, and wire the margin column to the revenue and cost
 * columns. They also map unit codes between radio buttons and stored values, group loaded
 * transactions by item, and decide when the OK button is enabled. Company settings are read from
 * CompOther.Instance and SimplyLanguage.Instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Reports.Support;

using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;

using Simply.Domain.Data;
using Sage.Simply.Domain.Entities.TransientObjects.Reports.InventoryReports;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Support
{
    public class InventoryHelper
    {
        /// <summary>
        /// These unit codes are used only by the two mapping methods, which swap 2 and 3.
        /// </summary>
        private const short STOCKING_UNIT = 1;
        private const short SELLING_UNIT = 2;
        private const short BUYING_UNIT = 3;

        /// <summary>
        /// Rows are indented to the second level only when they are grouped under a location.
        /// </summary>
        public static int DetailIndentBasedOnInvtSelect(InvtSelectFromWithLocUnit invtSelect)
        {
            if (invtSelect.GroupByLocation)
                return (int)ReportColumns.Indent.IndentSecondLevel;

            return (int)ReportColumns.Indent.None;
        }

        public static bool HideLocationBasedInvtSelect(InvtSelectFromWithLocUnit invtSelect)
        {
            // This equals !ShowLocationInfo || GroupByLocation. The location column is visible
            // only when location info is shown without grouping.
            return !invtSelect.ShowLocationInfo || (invtSelect.ShowLocationInfo && invtSelect.GroupByLocation);
        }

        public static TabularReportViewer CreateViewerBasedOnInvtSelect(InvtSelectFromWithLocUnit invtSelect, RawData data, TabularDescriptor descriptor, ISubDetailCellCreator createCellForRow)
        {
            // Only the show-location-without-grouping case uses the sub-detail viewer. All other
            // cases get the plain tabular viewer.
            if(invtSelect.ShowLocationInfo && !invtSelect.GroupByLocation)
            {
                SubDetailReportViewer viewer = new SubDetailReportViewer(data, descriptor, createCellForRow);
                viewer.AddDetailLine = false;
                // A blank line is added unless exactly one location is selected, so zero or
                // several selected locations both add blank lines.
                if ((invtSelect.LocationCategory.SelectedItemIdList.Count == 1))
                {
                    viewer.AddBlankLine = false;
                }
                else
                {
                    viewer.AddBlankLine = true;
                }
                return viewer;
            }

            return new SimplyTabularReportViewer(data, descriptor);
        }

        /// <summary>
        /// Two rows are the same item when their InventId values match and, when compareLocation is
        /// true, their InvLocId values also match.
        /// </summary>
        public static bool SameItem(IInvtWithLocData data, IInvtWithLocData otherData, bool compareLocation)
        {
            if (data.InventId != otherData.InventId)
                return false;
            if (compareLocation && (data.InvLocId != otherData.InvLocId)) 
                return false;
            return true;
        }
        
        public static void AddItemDescCols(IBasicList AllColumns, int orderStart, int colIdStart, int itemWidth, int descWidth)
        {
            int order = orderStart;

            // A key setting of 2 puts item number first. Any other value puts description first.
            // Either way the item number gets id colIdStart and the description colIdStart + 1, at
            // orders orderStart and orderStart + 1.
            if (CompOther.Instance.InvWhichKey == 2)
            {
                CreateItemNoColumn(AllColumns, ref order, colIdStart, itemWidth);
                CreateItemDescColumn(AllColumns, ref order, colIdStart + 1, descWidth);
            }
            else
            {
                CreateItemDescColumn(AllColumns, ref order, colIdStart + 1, descWidth);
                CreateItemNoColumn(AllColumns, ref order, colIdStart, itemWidth);
            }
        }

        public static string GetInventoryKeyField()
        {
            // This is the same key test as AddItemDescCols, so the key field matches whichever
            // column is shown first.
            if (CompOther.Instance.InvWhichKey == 2)
                return DataColumnName.ItemNo;
            return DataColumnName.ItemDescription;
        }

        public delegate bool ColumnShouldBeSuppressed(int colID);

        public static void SetupMarginAndSuppressCols(List<TableColumn> cols,
            int margCol, int revCol, int costCol, ColumnShouldBeSuppressed suppressCheck)
        {
            MarginColumn marginObj = null;
            ISummaryValue revObj = null;
            ISummaryValue costObj = null;
            // Every column's SuppressSameValue is reset. A null callback sets all of them to
            // false.
            foreach (TableColumn col in cols)
            {
                if ((suppressCheck != null) && suppressCheck(col.ID))
                {
                    col.SuppressSameValue = true;
                }
                else
                {
                    col.SuppressSameValue = false;
                }

                // Each column matches at most one role, checked in margin, revenue, cost order. If
                // several columns share an id, the last one wins.
                if (col.ID == margCol)
                {
                    // If the margin column is not a MarginColumn, the cast gives null and no
                    // wiring happens.
                    marginObj = col as MarginColumn;
                }
                else if (col.ID == revCol)
                {
                    revObj = col as ISummaryValue;
                }
                else if (col.ID == costCol)
                {
                    costObj = col as ISummaryValue;
                }
            }

            // The margin is linked only when all three columns were found.
            if (marginObj != null && revObj != null && costObj != null)
            {
                marginObj.SetTwoColumns(revObj, costObj);
            }
        }

        #region Stock/Sell/Buy co-relation

        /// <summary>
        /// Example: radio value 2 maps to 3, 3 maps to 2, and 1 or any other value is returned
        /// unchanged. Applying the method twice gives back the input.
        /// </summary>
        public static short InvtRadioBtnToInvUnit(short rdBtn)
        {
            switch (rdBtn)
            {
                default:
                    return rdBtn;    //equal now
                case SELLING_UNIT:
                    return BUYING_UNIT;
                case BUYING_UNIT:
                    return SELLING_UNIT;
            }
        }

        /// <summary>
        /// This performs the same 2↔3 swap, so it reverses InvtRadioBtnToInvUnit.
        /// </summary>
        public static short InvtUnitToInvtRadioBtn(short value)
        {
            switch (value)
            {
                default:
                    return value;
                case BUYING_UNIT:
                    return SELLING_UNIT;
                case SELLING_UNIT:
                    return BUYING_UNIT;
            }
        }

        #endregion

        public static Dictionary<int, List<InvtTransRawData>> CreateAsAtTransLookup(
            IList inventoryIds, 
            InvtSelectFromWithLocUnit invtSelectWithLocUnit, 
            DateTime? start, DateTime? end,
            List<IT_JOURTYPES> types)
        {
            // ShowLocationInfo sets the flag passed to Load and also selects the overload that
            // filters by the selected location ids.
            bool isLoadSalesTran = invtSelectWithLocUnit.ShowLocationInfo;
            InvtTransRawDataList trans = new InvtTransRawDataList();
            Dictionary<int, List<InvtTransRawData>> transLookup = new Dictionary<int, List<InvtTransRawData>>();

            // Null or empty item ids skip the load and return an empty dictionary.
            if (inventoryIds != null && inventoryIds.Count > 0)
            {
                if (isLoadSalesTran)
                {
                    trans.Load(inventoryIds, isLoadSalesTran, invtSelectWithLocUnit.LocationCategory.SelectedItemIdList, start, end, types);
                }
                else
                {
                    trans.Load(inventoryIds, isLoadSalesTran, start, end, types);
                }

                // Transactions are grouped into one list per item id, in the order the load
                // returned them.
                foreach (InvtTransRawData tran in trans)
                {
                    if (!transLookup.ContainsKey(tran.InventID))
                        transLookup.Add(tran.InventId, new List<InvtTransRawData>());
                    transLookup[tran.InventId].Add(tran);
                }
            }
            return transLookup;
        }

        public static bool EnableOk(InvtSelectFromWithLocUnit invtSelectWithLocUnit)
        {
            // OK is disabled when no item is selected, or when location info is shown and no
            // location is selected.
            if (invtSelectWithLocUnit.ItemCategory.SelectedItemIdList.Count == 0)
                return false;
            if (invtSelectWithLocUnit.ShowLocationInfo && invtSelectWithLocUnit.LocationCategory.SelectedItemIdList.Count == 0)
                return false;
            return true;
        }

        private static void CreateItemNoColumn(IBasicList AllColumns, ref int order, int colId, int width)
        {
            // The item number column takes its header and name from two different resource
            // strings. The description column uses one string for both.
            string header = SimplyLanguage.Instance.GetString("rpt_options", RPTOPTN.RPTOPTN_INVSYN_ITEM);
            string name = SimplyLanguage.Instance.GetString("rpt_options", RPTOPTN.RPTCOL_INVSALESUM_ITEMNO);

            AllColumns.Add(new TextColumnInfo(colId, order++, width, name, header,
                HAlign.Left, HAlign.Left, true, DataColumnName.ItemNo));
        }

        private static void CreateItemDescColumn(IBasicList AllColumns, ref int order, int colId, int width)
        {
            string header = SimplyLanguage.Instance.GetString("rpt_options", RPTOPTN.RPTCOL_INVSALESUM_DESC);

            AllColumns.Add(new TextColumnInfo(colId, order++, width, header, header,
                HAlign.Left, HAlign.Left, true, DataColumnName.ItemDescription));
        }

    }
}

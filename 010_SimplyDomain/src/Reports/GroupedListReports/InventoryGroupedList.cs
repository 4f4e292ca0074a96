/*
 * Defines the columns and the sort and filter options for a grouped inventory list report, with
 * both classes keyed by the same ColumnID numbers. InventoryGroupedListColumns.InitDefault reads
 * localized headers and fills AllColumns in a fixed order: item and description, the value
 * columns, linked accounts, units, long description and category, then the user-defined columns,
 * and the location column last. InventoryGroupedListSortFilter.InitDefault registers one sort
 * field per value column plus the user-defined ones. It then picks a default sort by item code or
 * by description from the company's inventory key setting. Changing a ColumnID value therefore
 * affects the column list and the sort options together.
 */
using System;
using HAlign = Sage.Simply.DataTypes.HAlign;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports.Framework;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common.Interfaces;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    #region Columns

    public class InventoryGroupedListColumns : GroupedListColumns
    {
        // ----- ColumnID basically same as GroupedInvItem's
        // If you insert one in the middle, you will have to increment the ones
        // after in this enum and in GroupedInvAndItemRec.GetItemData and InvItemData
        // -----
        public enum ColumnID
        {
            /// <summary>
            /// Members ending in a number are stored values that other code indexes by, so their
            /// numbers matter more than their order in this list.
            /// </summary>
            Item                 = 0,
            Desc                 = 1,    
            Type                 = 2,
            Quantity             = 3,
            Value                = 4,
            AVG                  = 5,
            /// <summary>
            /// The next explicit value after UserDefinedStart (6) is InvLoc at 11, so no named
            /// member uses 7 through 10.
            /// </summary>
            UserDefinedStart     = 6,
            InvLoc               = 11,
            LinkAcctAsset        = 12,
            LinkAcctRev          = 13,
            LinkAcctCogs         = 14,
            LinkAcctVar          = 15, 
            StockUnit            = 16,
            SellUnit             = 17,
            BuyUnit              = 18,
            LongDesc             = 19,
            Category             = 20,
            // the names the report builder gives the same columns
            PartCode             = Item,
            /// <summary>
            /// These aliases share numbers with the members above, so a ColumnID converted back to
            /// text may come out under either name.
            /// </summary>
            Name                 = Desc,
            ServiceType          = Type,
            QtyInStock           = Quantity,
            ValueStk             = Value,
            AvgCost              = AVG,
            AssetAccount         = LinkAcctAsset,
            SalesAccount         = LinkAcctRev,
            ExpAccount           = LinkAcctCogs,
            VarAccount           = LinkAcctVar,
            LongDescription      = LongDesc,
            // the location (group) code of the row, shown in the location column
            Group                = InvLoc
        };

        /// <summary>
        /// Builds the default column set, and the order of the Add calls is the order of
        /// AllColumns. Every header is fetched from the language tables before any column is
        /// created.
        /// </summary>
        public override void InitDefault()
        {
            string headerType = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTCOL_INVGRP_TYPE");
            string headerQuant = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTCOL_INVGRP_QUAN");
            string headerValue = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTCOL_INVGRP_TOTAL");
            string headerAvgCost = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTCOL_INVGRP_AVG");
            string headerInvLoc = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTCOL_INVGRP_INVLOC");
            string headerStockUnit = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTOPTN_INVLIST_STOCKUNITS");
            string headerSellUnit = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTOPTN_INVLIST_SELLUNITS");
            string headerBuyUnit = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTOPTN_INVLIST_BUYUNITS");
            string headerLongDescription = SimplyLanguage.Instance.GetString(SimplyLanguage.RPT_OPTIONS, "RPTOPTN_INVLIST_LONGDISCRIPTION");
            string headerCategory = SimplyLanguage.Instance.GetString(SimplyLanguage.CATEGORY, "CNTINVCATEGORY");

            SimplyLanguage lang = SimplyLanguage.Instance;
            // The four linked-account headers come from different language tables: ledger, chart
            // and misc.
            string lkAsset = lang.GetString(SimplyLanguage.LEDGER, "ACASSET"); 
            string lkRev = lang.GetString("Charts", "CH_REV");
            string lkCOGS = lang.GetString(SimplyLanguage.MISC, "MISCCOGS");
            string lkVar = lang.GetString(SimplyLanguage.MISC, "MISCCVAR");

            // Only the Value column gets a second header that differs from its first; every other
            // column passes the same string twice.
            string inventoryValue = SimplyLanguage.Instance.GetString(SimplyLanguage.MISC, "MISCRPTINVVAL");

            // The item and description columns (ColumnID 0 and 1) come from a shared inventory
            // helper, so they are not built in this method.
            InventoryHelper.AddItemDescCols(AllColumns, 0, 0, ReportColumns.MoneyWidth, ReportColumns.StatusWidth);
            
            // The first constructor argument is the ColumnID number (2 for Type). For these four
            // columns the second argument equals that number too.
            AllColumns.Add(new SimplyReportColumn(2, (int)ColumnID.Type, ReportColumns.StatusWidth,
                                    headerType, headerType, HAlign.Left, HAlign.Left)); 
            AllColumns.Add(new SimplyReportColumn(3, (int)ColumnID.Quantity, ReportColumns.MoneyWidth,
                                    headerQuant, headerQuant, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(4, (int)ColumnID.Value, ReportColumns.MoneyWidth,
                                    headerValue, inventoryValue, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(5, (int)ColumnID.AVG, ReportColumns.MoneyWidth,
                                    headerAvgCost, headerAvgCost, HAlign.Right, HAlign.Right));
            // From here on the first argument still matches ColumnID (12 for LinkAcctAsset), while
            // the second is a separate running number, 6 through 14. Each of these columns except
            // Category also passes a trailing false.
            AllColumns.Add(new SimplyReportColumn(12, 6, 30, lkAsset,
                                    lkAsset, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(13, 7, 30, lkRev,
                                    lkRev, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(14, 8, 30, lkCOGS,
                                    lkCOGS, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(15, 9, 30, lkVar,
                                    lkVar, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(16, 10, 30, headerStockUnit,
                                    headerStockUnit, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(17, 11, ReportColumns.MoneyWidth, headerSellUnit, 
                                    headerSellUnit, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(18, 12, ReportColumns.MoneyWidth, headerBuyUnit, 
                                    headerBuyUnit, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(19, 13, ReportColumns.StatusWidth, headerLongDescription, 
                                    headerLongDescription, HAlign.Left, HAlign.Left, false));            
            AllColumns.Add(new SimplyReportColumn(20, 14, ReportColumns.StatusWidth, headerCategory, 
                                    headerCategory, HAlign.Left, HAlign.Left));

            // This should be after the LinkAccts which are page2 ids and...
            // User defined col in YellowIdDisp stuff are page1 columns so...
            int startUDIndex = (int)ColumnID.UserDefinedStart;            
            // The user-defined columns are added after Category and before the location column.
            // Their numbering starts at ColumnID.UserDefinedStart (6).
            AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles, startUDIndex, 15);
            
            // InvLoc MUST be the last item, it is a hack because we don't know the width
            // without InvLocations being set.  It's too late by the time we get all the
            // InvLocations please make me go away.
            AllColumns.Add(new SimplyReportColumn(11, 19, ReportColumns.InvLocationWidth, 
                                headerInvLoc, headerInvLoc, HAlign.Left, HAlign.Left, false)); 
        }

        /// <summary>
        /// Creates an empty instance without calling InitDefault and lets CopyTo fill in the state.
        /// The result is the concrete type, so callers can cast it back.
        /// </summary>
        public override Object Clone()
        {
            InventoryGroupedListColumns clone = new InventoryGroupedListColumns();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Two objects are equal only when their runtime types are identical and base.Equals
        /// agrees. A subclass instance is therefore never equal to one of this class.
        /// </summary>
        public override bool Equals(Object o)
        {
            if (o == null) 
            {
                return false;
            }
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            InventoryGroupedListColumns objectToCompare = (InventoryGroupedListColumns)o;
            if (!base.Equals(o))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
      
        /// <summary>
        /// Equals compares nothing beyond the base, so the base hash stays consistent with it.
        /// </summary>
        public override int GetHashCode()
        {
           return base.GetHashCode();
        }

    }
    #endregion

    #region Sort - Filter

    public class InventoryGroupedListSortFilter :
        GroupedListSortFilter<InventoryGroupedListSortFilter>
    {
        /// <summary>
        /// order starts at 1 and goes up once per option, so the six fixed options take 1 through
        /// 6. AddUserDefinedSortOptions takes order by ref and continues from 7, keeping every
        /// position unique.
        /// </summary>
        public override SortCriteria InitDefault()
        {
            short order = 1;
            // Each option pairs a filter type with its column's data: text for item and
            // description, an inventory-type filter for Type, and numeric for quantity, value and
            // average cost.
            AddSortOption("ITEM",  "PCODE",  order++,  new ReportFilterStringType(),  (int)InventoryGroupedListColumns.ColumnID.Item);
            AddSortOption("DESC",  "NAME",   order++,  new ReportFilterStringType(),  (int)InventoryGroupedListColumns.ColumnID.Desc);
            AddSortOption("TYPE",  "TYPE",   order++,  new ReportFilterInvType(),     (int)InventoryGroupedListColumns.ColumnID.Type);
            AddSortOption("QUAN",  "QUAN",   order++,  new ReportFilterNumericType(), (int)InventoryGroupedListColumns.ColumnID.Quantity);
            // The option key suffix TOTAL is paired with the query suffix COST here; each other
            // call reuses the same word or the word used for its column.
            AddSortOption("TOTAL", "COST",   order++,  new ReportFilterNumericType(), (int)InventoryGroupedListColumns.ColumnID.Value);           
            AddSortOption("AVG",   "AVG",    order++,  new ReportFilterNumericType(), (int)InventoryGroupedListColumns.ColumnID.AVG);      
            AddUserDefinedSortOptions(ref order, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles, (int)InventoryGroupedListColumns.ColumnID.UserDefinedStart);
            
            // Init for Item_No sort
            string defaultOption = "SBL_RPTFLTR_GRPINV_PCODE";
            // In French the key gains a suffix, so the item-code default becomes
            // "SBL_RPTFLTR_GRPINV_PCODE_FR".
            if (SimplyLanguage.Instance.UseFrench())
                defaultOption += "_FR";
            // The colID for the sorting
            int sortColID = 0;
            // Init for Description sort
            if (CompOther.Instance.InvWhichKey == CompOtherDataBase.WhichInventoryKey.BYDESC)
            {
                defaultOption = "SBL_RPTFLTR_GRPINV_NAME";
                if (SimplyLanguage.Instance.UseFrench())
                    defaultOption += "_FR";
                // sortColID follows the chosen default: 0 is ColumnID.Item, and 1 is ColumnID.Desc
                // when inventory is keyed by description.
                sortColID = 1;
            }
                        
            // The criteria carry the default option key and the column number, so the report
            // starts sorted on that column.
            return new SortCriteria(Order.SortNotRequired, "sbl_filter", defaultOption, false, sortColID);
        }

        /// <summary>
        /// Builds both keys from fixed prefixes. For example, "QUAN" gives
        /// "RPTOPTN_GRPINVLIST_QUAN" for the option text and "SBL_RPTFLTR_GRPINV_QUAN" for the
        /// query parameter, and these go to AddField with true as its last argument.
        /// </summary>
        protected void AddSortOption(string optionPostFix, string SQLPostFix, short order, ReportFilterType filterType, int colID)
        {
            string filterOption = "RPTOPTN_GRPINVLIST_" + optionPostFix;
            string filterSQLParam = "SBL_RPTFLTR_GRPINV_" + SQLPostFix;
            AddField(order, filterOption, filterSQLParam, filterType, colID, true);
        }
    }
    #endregion
}

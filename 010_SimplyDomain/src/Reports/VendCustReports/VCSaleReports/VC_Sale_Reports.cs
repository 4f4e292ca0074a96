/*
 * Builds vendor and customer sales-by-item reports. It covers column layouts, report info classes,
 * report builders, a sort filter and lite options. Report info classes supply the title, export
 * file name, column set, sort filter and builder, and hide columns according to the options:
 * whether inventory is included, how locations are shown and whether foreign amounts are shown.
 * Column classes fill their column lists in InitDefault, where the shared base adds the item,
 * location, transaction, quantity, unit and currency columns before subclasses append their own.
 * Builders group rows by vendor or customer name, then optional location, sales category and item.
 * The lite options obtain their detail report info from a VCSaleReportDiff while they are being
 * constructed.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataTypes;
using HAlign = Sage.Simply.DataTypes.HAlign;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Sales;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    #region VendorSaleSummaryReport

    /// <summary>
    /// Vendor summary layout. It appends cost-per-unit and total-cost columns after the shared
    /// ones, and its Location and CurrencyCode ids (7 and 8) reach the base InitDefault through the
    /// GetLocationColumnID and GetCurrCodeColumnID hooks.
    /// </summary>
    public class VendSaleSumReportColumns: VCSaleSumReportColumns
    {
        #region columns
        public const int CostPerUnit = 5;
        public const int TotalCost = 6;
        public const int Location = 7;
        public const int CurrencyCode = 8;

        #endregion

        #region public methods
        public override void InitDefault()
        {
            // c is the display position rather than the column id. The base InitDefault places its
            // columns at positions 0 through 6, so appended columns continue at 7.
            int c = 7; // starting column id
            string fieldCaption;
            string title;

            // The base must run first so the shared columns take positions 0 to 6 before the cost
            // columns are appended.
            base.InitDefault();

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_COSTPERUNIT");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSAVGCOSTPER");
            // Column id 5 (CostPerUnit) lands at position 7 and id 6 (TotalCost) at position 8.
            // Ids and positions are independent numberings.
            AllColumns.Add(new QuantityColumnInfo(CostPerUnit, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                                "CostPerUnit"));

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_TOTCOST");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSTOTALCOST");
            AllColumns.Add(new MoneyColumnInfo(TotalCost, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                                "PurchaseCost", true));


        }

        /// <summary>
        /// Called from the base InitDefault, so it returns a constant and does not depend on
        /// instance state that may not be set yet.
        /// </summary>
        protected override int GetLocationColumnID()
        {
            return Location;
        }

        protected override int GetCurrCodeColumnID()
        {
            return CurrencyCode;
        }

        public override Object Clone()
        {
            VendSaleSumReportColumns inf = new VendSaleSumReportColumns();
            CopyTo(inf);
            return inf;
        }

        /// <summary>
        /// Rejects null and any object of a different runtime type, then relies entirely on the
        /// base comparison, since this class adds no fields of its own.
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
            VendSaleSumReportColumns rptColumns = (VendSaleSumReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Summary builder for vendor sales. CustSaleSumReportBuilder inherits its grouping, sorting
    /// and row combining.
    /// </summary>
    public class VendSaleSumReportBuilder : InvtSalesSummaryBuilderBase
    {
        protected override int DetailIndent
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Drill-down is offered only for a real row (Row is not -1) whose payload is
        /// InvtSalesReportData. Anything else falls through to the base behaviour.
        /// </summary>
        protected override Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                InvtSalesReportData rptData = e.Data as InvtSalesReportData;
                if (rptData != null)
                {
                    // Group 0 is the outermost grouping, which CreateGroups makes the vendor or
                    // customer name group.
                    Boolean isCompany = (e.Group == 0);

                    DrillDownVCSaleDetail info = new DrillDownVCSaleDetail
                                                    (rptData, isCompany);
                    return info;
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Rows are ordered by item key, then by location when locations are listed per row rather
        /// than grouped. This keeps one item's location rows adjacent, which the item subtotal and
        /// value suppression depend on.
        /// </summary>
        protected override void AddDataSorts(ListData list)
        {

            list.Sort.Add(new DataSort(new PropertySort(GetItemKeyField())));
            if (InvtWithLocUnit.ShowLocationInfo && (!InvtWithLocUnit.GroupByLocation))
            {
                list.Sort.Add(new DataSort(new PropertySort("Location")));
            }
        }

        /// <summary>
        /// Grouping order: name (with currency when foreign amounts are shown), then location if
        /// grouping by it, then sales category, then item subtotal when locations are listed per
        /// row.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();

            if ((this.OptionsModel as VCSaleReportOptions).ShowForeignAmt)
            {
                groups.Add(CreateGroup("VCNameWithCurrency", false));
            }
            else
            {
                groups.Add(CreateGroup("VCName", false));
            }

            if (InvtWithLocUnit.GroupByLocation)
            {
                TabularReportGrouping g = CreateGroup("Location", false);
                // No extra spacing is emitted around location groups.
                g.ReportSpacing = ReportSpacing.None;
                groups.Add(g);
            }

            TabularReportGrouping group = CreateGroup("SumSalesCategory", "", true);
            // The category summary is skipped when a category holds a single item, and it prints
            // no label text.
            group.Summaries[0].SuppressForSingleItem = true;
            group.Summaries[0].SummaryText = "";
            groups.Add(group);

            // This condition matches the one in AddDataSorts, so the item subtotal only appears
            // when an item can span several location rows.
            if (InvtWithLocUnit.ShowLocationInfo && (!InvtWithLocUnit.GroupByLocation))
            {
                groups.Add(CreateSubTotalGroup("ItemNoVCRpt"));
            }


            return groups;
        }

        protected override List<DataGrouping> GetGroupingForCombineData()
        {
            List<DataGrouping> groups = base.GetGroupingForCombineData();
            // Inserted at index 0 so rows are combined within one vendor or customer first. This
            // means data from different vendors or customers is never merged.
            groups.Insert(0, new DataGrouping("VendCustID"));
            return groups;
        }

        /// <summary>
        /// Ids 0, 1 and 4 (item number, description, unit) are blanked on repeat only when
        /// locations are listed per row. Consecutive rows then differ only by location.
        /// </summary>
        protected override Boolean SuppressSameValueForColumn(int columnID)
        {
            return InvtWithLocUnit.ShowLocationInfo && (!InvtWithLocUnit.GroupByLocation) &&
                    (columnID == 0 || columnID == 1 || columnID == 4);
        }

        // set quantity to 0 if inventory ID is <0 and != -1
        protected override void CombineDataHelper(object addTo, object addFrom)
        {
            // Base combining runs first, so the quantity reset below overrides whatever quantity
            // it accumulated.
            base.CombineDataHelper(addTo, addFrom);


            // This cast assumes addTo is InvtSalesReportData. For example, InventID -2 ends with
            // Quantity 0, while InventID -1 or any non-negative id keeps the combined quantity.
            InvtSalesReportData addToRow = addTo as InvtSalesReportData;
            if ((addToRow.InventID < 0) && (addToRow.InventID != -1))
            {
                addToRow.Quantity = 0;
            }
        }
    }

    /// <summary>
    /// Vendor detail report info. It uses VendSaleDetReportColumns, VendSaleDetSortFilter and
    /// VendSaleDetReportBuilder.
    /// </summary>
    public class VendorSaleReportInfoDetail : VCSaleReportInfoDetail
    {
        #region constructor
        public VendorSaleReportInfoDetail(VCSaleReportOptions option)
            : base(option)
        {
        }
        #endregion

        public override String ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "VENDSALE_FILE");
            }
        }

        #region overrides
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSVENDSALDETREP");
            }
        }

        public override void ShowHideColumns()
        {
            // True only when the company uses inventory locations and the options show location
            // per row without grouping by it. Column 2 is visible only in that case.
            bool IgnoreLoc = CompOther.Instance.UseInvLocations && !(this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.GroupByLocation && (this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.ShowLocationInfo;

            // Index 0 is the single column set added by CreateReportColumnsColl.
            ReportColumns rpt = this.ReportColumnsColl[0] as ReportColumns;
            // Columns 5, 6 and 7 appear only when inventory is included. Column 9 appears only
            // when foreign amounts are shown.
            rpt.HideColumn(5, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            rpt.HideColumn(6, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            rpt.HideColumn(7, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            rpt.HideColumn(2, !IgnoreLoc);
            rpt.HideColumn(9, !(this.OptionsModel as VCSaleReportOptions).ShowForeignAmt);
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new VendSaleDetSortFilter();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            // Holds exactly one ReportColumns, which ShowHideColumns reads back at index 0.
            IBasicList rptColumns = new BasicList<ReportColumns>();

            rptColumns.Add(new VendSaleDetReportColumns());

            return rptColumns;
        }

        public override int CreateReportID()
        {
            return (int)ReportTypesInt.VendSaleDetail;
        }
        #endregion

        /// <summary>
        /// Create the new report builder class
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            return new VendSaleDetReportBuilder();
        }
    }
    #endregion

    #region CustomerSaleSummaryReport

    /// <summary>
    /// Customer summary report info. It pairs CustSaleSumReportColumns with
    /// CustSaleSumReportBuilder and CustSaleSumSortFilter.
    /// </summary>
    public class CustomerSaleReportInfoSummary : VCSaleReportInfoSummary
    {
        #region constructor
        public CustomerSaleReportInfoSummary(VCSaleReportOptions option)
            : base(option)
        {
        }
        #endregion

        public override String ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "CUSTSALESUM_FILE");
            }
        }

        #region overrides
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSCUSTSALSUMREP");
            }
        }

        public override void ShowHideColumns()
        {
            ReportColumns rpt = this.ReportColumnsColl[0] as ReportColumns;

            // True only when inventory is included and the selected inventory type is labor.
            bool isLaborItem = (this.OptionsModel as VCSaleReportOptions).IncludeCatInventory && (this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.InventoryType == (short)InventoryTypes.Labor;

            rpt.HideColumn(CustSaleSumReportColumns.Quantity, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            rpt.HideColumn(CustSaleSumReportColumns.Unit, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            // Without inventory, the column is always hidden. With inventory, it is hidden only
            // for labor: included plus labor hides it, and included plus stock shows it. Profit
            // and Margin follow the same rule.
            rpt.HideColumn(CustSaleSumReportColumns.COGS, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory ? true : isLaborItem);
            rpt.HideColumn(CustSaleSumReportColumns.Profit, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory ? true : isLaborItem);
            rpt.HideColumn(CustSaleSumReportColumns.Margin, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory ? true : isLaborItem);

            // Same location rule as the vendor detail report. Location is a per-row column only
            // when locations are in use and shown without grouping.
            bool LocationColVisible = CompOther.Instance.UseInvLocations && !(this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.GroupByLocation && (this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.ShowLocationInfo;

            rpt.HideColumn(CustSaleSumReportColumns.Location, !LocationColVisible);
            rpt.HideColumn(CustSaleSumReportColumns.CurrencyCode, !(this.OptionsModel as VCSaleReportOptions).ShowForeignAmt);
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new CustSaleSumSortFilter();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList rptColumns = new BasicList<ReportColumns>();

            rptColumns.Add(new CustSaleSumReportColumns());

            return rptColumns;
        }

        public override int CreateReportID()
        {
            return (int)ReportTypesInt.CustSaleSummary;
        }
        #endregion

        /// <summary>
        /// Create the new report builder class
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            return new CustSaleSumReportBuilder();
        }
    }

    /// <summary>
    /// Sort filter for the customer summary. Its default criterion uses id -1 with a resource-based
    /// SQL string, and its equality is the base equality after a type check.
    /// </summary>
    public class CustSaleSumSortFilter : ReportSortFilter
    {
        #region overrides
        public override SortCriteria InitDefault()
        {
            SimplySQLString str = new SimplySQLString("sbl_filter", "SBL_RPTSORTDEF_VENPURCUSSALE");
            return new SortCriteria(-1, str, false);
        }

        public override Object Clone()
        {
            CustSaleSumSortFilter inf = new CustSaleSumSortFilter();
            CopyTo(inf);
            return inf;
        }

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
            CustSaleSumSortFilter rptSortFilter = (CustSaleSumSortFilter)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// Customer summary layout. It appends Revenue, COGS, Profit and Margin (ids 5 to 8) at
    /// positions 7 to 10, and supplies ids 9 and 10 for the base location and currency columns.
    /// </summary>
    public class CustSaleSumReportColumns : VCSaleSumReportColumns
    {
        #region columns
        public const int Revenue = 5;
        public const int COGS = 6;
        public const int Profit = 7;
        public const int Margin = 8;
        public const int Location = 9;
        public const int CurrencyCode = 10;

        #endregion

        #region public methods

        public override void InitDefault()
        {
            // Starts at 7 because the base InitDefault leaves positions 0 to 6 occupied.
            int c = 7; // starting column id
            string fieldCaption;
            string title;

            base.InitDefault();

            // revenue
            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALESUM_REV");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSREV");
            AllColumns.Add(new DoubleColumnInfo(Revenue, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                            "Revenue", true));

            // COGS
            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALESUM_COGS");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSCOGS");
            AllColumns.Add(new DoubleColumnInfo(COGS, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                            "COGS", true));

            // Profit
            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALESUM_PROFIT");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSPROFIT");
            AllColumns.Add(new DoubleColumnInfo(Profit, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                            "Profit", true));

            // Margin / Markup
            if (CompOther.Instance.UseMarkup)
            {
                fieldCaption = SimplyLanguage.Instance.GetString("Custsale", "CSMARKUP");
            }
            else
            {
                fieldCaption = SimplyLanguage.Instance.GetString("Custsale", "CSMARGIN");
            }
            title = fieldCaption;

            // The Margin column binds no property, and CustSaleSumReportBuilder reports its id to
            // the base builder through GetMarginColumnID.
            AllColumns.Add(new DoubleColumnInfo(Margin, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                            "", true));

        }

        protected override int GetLocationColumnID()
        {
            return Location;
        }

        protected override int GetCurrCodeColumnID()
        {
            return CurrencyCode;
        }

        public override Object Clone()
        {
            CustSaleSumReportColumns inf = new CustSaleSumReportColumns();
            CopyTo(inf);
            return inf;
        }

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
            CustSaleSumReportColumns rptColumns = (CustSaleSumReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Reuses the vendor summary builder's grouping and combining. It reports the customer Revenue,
    /// COGS and Margin ids to the base builder, and suppresses repeated values by the same rule it
    /// inherits.
    /// </summary>
    public class CustSaleSumReportBuilder : VendSaleSumReportBuilder
    {
        #region overrides
        protected override int GetMarginColumnID()
        {
            return CustSaleSumReportColumns.Margin;
        }

        protected override int GetRevenueColumnID()
        {
            return CustSaleSumReportColumns.Revenue;
        }

        protected override int GetCostColumnID()
        {
            return CustSaleSumReportColumns.COGS;
        }

        protected override Boolean SuppressSameValueForColumn(int columnID)
        {
            return InvtWithLocUnit.ShowLocationInfo && (!InvtWithLocUnit.GroupByLocation) &&
                    (columnID == 0 || columnID == 1 || columnID == 4);
        }
        #endregion
    }
    #endregion

    #region CustomerSaleDetailReport

    public class CustomerSaleReportInfoDetail : VCSaleReportInfoDetail 
    {
        #region constructor
        public CustomerSaleReportInfoDetail(VCSaleReportOptions option)
            : base(option)
        {
        }
        #endregion

        public override String ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "CUSTSALE_FILE");
            }
        }

        #region overrides
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSCUSTSALDETREP");
            }
        }

        public override void ShowHideColumns()
        {
            ReportColumns rpt = this.ReportColumnsColl[0] as ReportColumns;

            // The labor test and location visibility rule match the customer summary. Here they
            // are applied to the detail layout's numeric column ids.
            bool isLaborItem = (this.OptionsModel as VCSaleReportOptions).IncludeCatInventory && (this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.InventoryType == (short)InventoryTypes.Labor;
            bool LocationColVisible = CompOther.Instance.UseInvLocations && !(this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.GroupByLocation && (this.OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.ShowLocationInfo;
            // Columns 5 and 6 follow the inventory option. Columns 8, 9 and 10 also hide for labor
            // items. Column 2 follows location visibility and column 11 follows foreign amounts.
            rpt.HideColumn(5, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            rpt.HideColumn(6, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            rpt.HideColumn(8, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory ? true : isLaborItem);
            rpt.HideColumn(9, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory ? true : isLaborItem);
            rpt.HideColumn(10, !(this.OptionsModel as VCSaleReportOptions).IncludeCatInventory ? true : isLaborItem);
            rpt.HideColumn(2, !LocationColVisible);
            rpt.HideColumn(11, !(this.OptionsModel as VCSaleReportOptions).ShowForeignAmt);
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new CustSaleDetSortFilter();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList rptColumns = new BasicList<ReportColumns>();

            rptColumns.Add(new CustSaleDetReportColumns());

            return rptColumns;
        }

        public override int CreateReportID()
        {
            return (int)ReportTypesInt.CustSaleDetail;
        }
        #endregion

        /// <summary>
        /// Create the new report builder class
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            return new CustSaleDetReportBuilder();
        }
    }
    #endregion

    #region VendorSaleSummaryReportLite
    /// <summary>
    /// Lite vendor detail. It keeps the full class's columns, builder and export name, and changes
    /// only the title and column visibility.
    /// </summary>
    public class VendorSaleReportInfoDetailLite : VendorSaleReportInfoDetail 
    {
        #region constructor
        public VendorSaleReportInfoDetailLite(VCSaleReportOptions option)
            : base(option)
        {
        }
        #endregion

        #region overrides
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSVENDSALREP");
            }
        }

        /// <summary>
        /// Does not call the base. Columns 6, 2 and 9 are always hidden, and the option-driven
        /// rules of the full report are not applied.
        /// </summary>
        public override void ShowHideColumns()
        {
            ReportColumns rpt = this.ReportColumnsColl[0] as ReportColumns;
            rpt.HideColumn(6, true);
            rpt.HideColumn(2, true);
            rpt.HideColumn(9, true);
        }
        #endregion
    }

    public class CustomerSaleReportInfoDetailLite : CustomerSaleReportInfoDetail
    {
        #region constructor
        public CustomerSaleReportInfoDetailLite(VCSaleReportOptions option)
            : base(option)
        {
        }
        #endregion

        #region overrides
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSCUSTSALREP");
            }
        }

        /// <summary>
        /// Does not call the base. Columns 6, 8, 9, 10, 2 and 11 are always hidden whatever the
        /// options.
        /// </summary>
        public override void ShowHideColumns()
        {
            ReportColumns rpt = this.ReportColumnsColl[0] as ReportColumns;
            rpt.HideColumn(6, true);
            rpt.HideColumn(8, true);
            rpt.HideColumn(9, true);
            rpt.HideColumn(10, true);
            rpt.HideColumn(2, true);
            rpt.HideColumn(11, true);
        }
        #endregion
    }
    #endregion

    #region common columns

    // columns shared by VendSaleSumReportColumns and CustSaleSumReportColumns
    public abstract class VCSaleSumReportColumns : ReportColumns
    {
        #region columns
        /// <summary>
        /// Ids 0 to 4 are shared by both summary layouts. Location and currency ids come from
        /// subclasses through the abstract hooks, and other ids are appended by subclasses.
        /// </summary>
        public const int ItemNo = 0;
        public const int Desc = 1;
        public const int NoTrans = 2;
        public const int Quantity = 3;
        public const int Unit = 4;

        /// <summary>
        /// Applied as ColumnCharGap at the start of InitDefault.
        /// </summary>
        public static readonly int ITColSpace = 1;

        #endregion

        #region public methods
        public override void InitDefault()
        {
            // Sets the gap between columns before any column is added.
            ColumnCharGap = ITColSpace;

            string fieldCaption;
            string title;

            // item no or desc
            
            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_ITEMNO");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSITEMNO");
            int c;
            // When InvWhichKey is 2, item number sits at position 0 and description at 1.
            // Otherwise the two swap, so the item key selected for the company leads the row.
            if (CompOther.Instance.InvWhichKey == 2)
            {
                c = ItemNo;
            }
            else
            {
                c = Desc;
            }

            AllColumns.Add(new TextColumnInfo(ItemNo, c, ITNumWidth, fieldCaption, title, HAlign.Left, HAlign.Left, true,
                                new ColumnPropertyValue("ItemNoVCRpt", "ItemNo")));

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_DESC");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSITEMDESC");
            if (CompOther.Instance.InvWhichKey == 2)
            {
                c = Desc;
            }
            else
            {
                c = ItemNo;
            }
            
            AllColumns.Add(new TextColumnInfo(Desc, c, ITTextWidth, fieldCaption, title, HAlign.Left, HAlign.Left , true,
                                            "ItemDescription"));

            // Reset to 2 after the swap logic, so the remaining columns take positions 2 to 6
            // whichever key leads. This leaves c at 7, where subclasses resume.
            c = 2;
            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
            // The virtual hook runs inside InitDefault, so the subclass decides this column's id.
            AllColumns.Add(new TextColumnInfo(GetLocationColumnID(), c++, InvLocationWidth, fieldCaption, fieldCaption,
                                              HAlign.Left, HAlign.Left, true, "Location"));

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_NUMTRAN");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSNUMTX");
            AllColumns.Add(new IntegerColumnInfo(NoTrans, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                          "NumTrans", true));

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_QTY");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSQTY");
            AllColumns.Add(new QuantityColumnInfo(Quantity, c++, ITNumWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                                "RoundQuantity"));

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_UNIT");
            title = SimplyLanguage.Instance.GetString("Custsale", "CSUNIT");
            AllColumns.Add(new TextColumnInfo(Unit, c++, ITUnitWidth, fieldCaption, title, HAlign.Left, HAlign.Left, true,
                                            "Unit"));

            fieldCaption = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_CURRCODE");
            // The title is split across two lines to keep the currency column narrow.
            title = SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") + Environment.NewLine +
                    SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");
            AllColumns.Add(new TextColumnInfo(GetCurrCodeColumnID(), c++, CurrCodeWidth, fieldCaption, title, HAlign.Right, HAlign.Center, true,
                                            "CurrCode"));
        }

        protected abstract int GetLocationColumnID();

        protected abstract int GetCurrCodeColumnID();

        /// <summary>
        /// Adds nothing beyond the base copy, because this class holds no instance state of its
        /// own.
        /// </summary>
        protected override void CopyTo(Object obj)
        {
            base.CopyTo(obj);
            VCSaleSumReportColumns trg = (VCSaleSumReportColumns)obj;

        }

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
            VCSaleSumReportColumns rptColumns = (VCSaleSumReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
    #endregion

    #region VCSaleReportDiff
    /// <summary>
    /// Vendor-side settings for the shared sales report: vendor id type, VEN module, readiness
    /// flag, vendor list records, vendor category selection and vendor report ids.
    /// </summary>
    public class VCSaleReportDiffVend : VCSaleReportDiff
    {
        #region properties
        override public ReportOptionsIDType VendCustIDType
        {
            get
            {
                return ReportOptionsIDType.VendorID;
            }
        }

        override public MODULES GetModuleID
        {
            get
            {
                return MODULES.VEN;
            }
        }

        override public bool IsReady
        {
            get
            {
                return Company.Instance.ReadyVEN;
            }
        }

        override public string VendsCustsString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Misc", "MISCVEND3");
            }
        }
        #endregion

        #region public methods
        public override ReportInfo CreateSummaryReportInfo(VCSaleReportOptions option)
        {
            return new VendorSaleReportInfoSummary(option);
        }

        public override ReportInfo CreateDetailReportInfo(VCSaleReportOptions option)
        {
            // The summary info is constructed directly, but the detail info comes from
            // VersionFactoryDomain.
            return VersionFactoryDomain.Instance.CreateVendSaleReportInfoDetail(option);
        }
        
        public override APARListRec CreateVendCustListRec()
        {
            return new VendorListRec();
        }

        public override int GetReportTypeID()
        {
            // This returns the vendor detail report type even though summary reports can also be
            // produced.
            return (int)ReportTypesInt.VendSaleDetail;
        }

        public override String GetReportOptionsTitle()
        {
            String optionsTitle = SimplyLanguage.Instance.GetString("Misc", "MISCOPTIONS");
            // Inserts the localized vendor sales report name into the general options title
            // format.
            return String.Format(optionsTitle, SimplyLanguage.Instance.GetString("Custsale", "CSVENDSALREP"));
        }

        public override APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            return new VendorCategory(opt, inactiveCheckBoxID, true);
        }       
        #endregion
    }
    #endregion

    #region lite versions shared

    /// <summary>
    /// Lite options. They build the detail report info and vendor or customer selection from the
    /// given VCSaleReportDiff, and default to a detail, stock-only, all-category report.
    /// </summary>
    public class VCSaleReportOptionsLite : VCSaleReportOptions
    {
        #region constructor
        public VCSaleReportOptionsLite(VCSaleReportDiff vcDiff)
            : base(vcDiff)
        {
            // Stored before the two calls below because both go through m_VCDiff.
            m_VCDiff = vcDiff;

            // Receives this object while its constructor is still running. m_selectedVendCustList
            // is not yet set at this point.
            Info = m_VCDiff.CreateDetailReportInfo(this);

            // Passes 1 as the inactive check box id to the category selector.
            m_selectedVendCustList = m_VCDiff.CreateSelectCategory(this, 1);
        }
        #endregion

        #region public methods
        public override void InitAsDefaultTemplate()
        {
            // The base defaults are applied first, so the three settings below override them.
            base.InitAsDefaultTemplate();

            IsSummary = false;
            InvtSelectWithLocUnit.InventoryType = (short)InventoryTypes.Stock;
            InvtSelectWithLocUnit.ItemCategory.SelectAll();
        }
        #endregion 
    }
    #endregion
}

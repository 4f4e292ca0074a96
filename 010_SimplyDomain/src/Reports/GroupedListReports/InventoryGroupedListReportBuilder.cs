/*
 * Turns the inventory and service records loaded for the grouped list report into bound table
 * columns, a stock value total and drill-down targets. GetAllReportRows chooses one of two loads
 * from the sort, filter and group-by options. It then fills each row's display fields: linked
 * account labels, a localized service type and a no-category label. CreateColumnForID binds each
 * requested column ID to a row property and keeps the stock value column in m_valueCol so
 * CreateSummaryCol can sum it. Drilling into a row opens the inventory transaction detail for that
 * item's ID.
 */
using System.Collections.Generic;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Reports.ListReports;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class InventoryGroupedListReportBuilder : ListReportBuilder
    {
        /// <summary>
        /// Assigned only when CreateColumnForID builds the ValueStk column; until then it is null.
        /// </summary>
        private DoubleColumn m_valueCol;

        /// <summary>
        /// Returns a single sum summary over the stock value column, keyed by the ValueStk column
        /// ID and using whatever m_valueCol holds when this runs.
        /// </summary>
        protected override List<ColSummary> CreateSummaryCol() {
            List<ColSummary> summaries = new List<ColSummary>();
            summaries.Add(new SumSummary((int)InventoryGroupedListColumns.ColumnID.ValueStk, m_valueCol));           
            return summaries;
        }
        
        protected override string RecordCountItemString
        {
            get { return SimplyLanguage.Instance.GetString("Ledlists", "ITEMSUM"); }
        }

        /// <summary>
        /// A row that carries data opens the item's transaction detail by its ID. An event with no
        /// data falls back to the base behaviour.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Data != null)
            {
                InvGrpListRptData rowData = e.Data as InvGrpListRptData;
                return new DrillDownToInvtTransDetail(rowData.ID);               
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Maps a column ID to the row property it displays. An ID that matches no case and lies
        /// outside the user-defined range returns null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn createdCol = null;
            switch (col.ID)
            {
                case (int)InventoryGroupedListColumns.ColumnID.PartCode:
                {
                        createdCol = ConvertToTextColumn(col, "PartCode");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.Name:
                {
                        createdCol = ConvertToTextColumn(col, "Name");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.ServiceType:
                {
                        createdCol = ConvertToTextColumn(col, "ServiceType");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.ValueStk:
                {
                        // The stock value column is bound to the CostStk property and is also kept
                        // for the summary total.
                        createdCol = m_valueCol = ConvertToDoubleColumn(col, "CostStk");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.AvgCost:
                {
                        createdCol = ConvertToDoubleColumn(col, "AvgCost", null);
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.Group:
                {
                        createdCol = ConvertToTextColumn(col, "GrpCode");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.QtyInStock:
                {
                        DoubleColumn doubCol = ConvertToDoubleColumn(col, "InStock");
                        // Quantity in stock is shown with four decimal places instead of the
                        // column's default format.
                        doubCol.DecFormat.NumDecs = 4;
                        createdCol = doubCol;
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.AssetAccount:
                {
                        createdCol = ConvertToTextColumn(col, "LinkAcctAsset");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.SalesAccount:
                {
                        createdCol = ConvertToTextColumn(col, "LinkAcctRev");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.ExpAccount:
                {
                        createdCol = ConvertToTextColumn(col, "LinkAcctExp");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.VarAccount:
                {
                        createdCol = ConvertToTextColumn(col, "LinkAcctVar");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.StockUnit:
                {
                        createdCol = ConvertToTextColumn(col, "StockUnit");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.SellUnit:
                {
                        createdCol = ConvertToTextColumn(col, "SellUnit");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.BuyUnit:
                {
                        createdCol = ConvertToTextColumn(col, "BuyUnit");
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.LongDescription:  
                {
                        createdCol = ConvertToTextColumn(col, "LongDesc"); 
                        break;
                }
                case (int)InventoryGroupedListColumns.ColumnID.Category:
                {
                        createdCol = ConvertToTextColumn(col, "CatName");
                        break;
                }
                default:
                {
                    // User-defined columns occupy IDs from UserDefinedStart through
                    // UserDefinedStart + NumTitles - 1. With five titles, the ID UserDefinedStart
                    // + 2 gives titleNumber 3 and binds to UsrDfnd3.
                    if ((col.ID >= (int)InventoryGroupedListColumns.ColumnID.UserDefinedStart) && (col.ID <= ((int)InventoryGroupedListColumns.ColumnID.UserDefinedStart + CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles.NumTitles - 1)))
                    {
                        int titleNumber = col.ID - (int)InventoryGroupedListColumns.ColumnID.UserDefinedStart + 1;
                        createdCol = ConvertToTextColumn(col, "UsrDfnd" + titleNumber);
                    }

                    break;
                }
            }

            return createdCol;
        }

        protected override IBasicList GetAllReportRows() {
            ListReportOptions options = OptionsModel as ListReportOptions;
            // The sort and filter SQL strings are set on the options before the criteria are read
            // from them.
            options.SetSortFilterSQLStrings();

            IBasicList sortCriteria = options.GetSortCriteria();
            IBasicList filterCriteria = options.GetFilterCriteria();
            // This is null when the options are not grouped options, and in that case the ordinary
            // Load path is taken.
            GroupedListReportOptions grpOptions = options as GroupedListReportOptions;
            
            InvGrpListRptDataList gList = new InvGrpListRptDataList();
            
            // Determine what kind of report we are doing, Normal sorted list or the Inventory Transactions by Item List.
            if (grpOptions != null && grpOptions.GroupBy == 6) {
                gList.LoadItemOnly(sortCriteria, filterCriteria);
            } else {
                gList.Load(sortCriteria, filterCriteria);
            }


            // The localized labels are fetched once here instead of once per row.
            string internalService = SimplyLanguage.Instance.GetString("Misc", "MISCINTACTSERV");
            string activeService = SimplyLanguage.Instance.GetString("Misc", "MISCSERVACT");
            string service = SimplyLanguage.Instance.GetString("Misc", "MISCSERVICE");
            string inventory = SimplyLanguage.Instance.GetString("Misc", "MISCINVENTORY");
            string noCategory = SimplyLanguage.Instance.GetString("Category", "INVCAT_NONE");

            foreach (InvGrpListRptData record in gList) {

                // An account number of 0 means no linked account, so the label stays as loaded.
                // Any other number becomes the account's number and description from the account
                // list.
                if (record.AcNAsset != 0) {
                    record.LinkAcctAsset = AccountListRecMgr.Instance.GetRecByAcctNum(new AcctNum(record.AcNAsset)).GetAcctNumAndDesc();
                }
                if (record.AcNExp != 0) {
                    record.LinkAcctExp = AccountListRecMgr.Instance.GetRecByAcctNum(new AcctNum(record.AcNExp)).GetAcctNumAndDesc();
                }
                if (record.AcNRev != 0) {
                    record.LinkAcctRev = AccountListRecMgr.Instance.GetRecByAcctNum(new AcctNum(record.AcNRev)).GetAcctNumAndDesc();
                }
                if (record.AcNVar != 0) {
                    record.LinkAcctVar = AccountListRecMgr.Instance.GetRecByAcctNum(new AcctNum(record.AcNVar)).GetAcctNumAndDesc();
                }

                // The flags are checked in a fixed order, so a record that is both Internal and
                // Service is labelled as an internal service. A record with none of the three
                // flags is labelled as inventory.
                if (record.Internal) {
                    record.ServiceType = internalService;
                } else if (record.ServAct) {
                    record.ServiceType = activeService;
                } else if (record.Service) {
                    record.ServiceType = service;
                } else {
                    record.ServiceType = inventory;
                }

                // Only category ID 0 is relabelled; every other row keeps the category name it was
                // loaded with.
                if (record.InvCatId == 0) {
                    record.CatName = noCategory;
                }
            }
            
            return gList;
        }

    }
}

/*
 * Builds the product analysis summary report and its drill-down into the product detail report.
 * AddNoTransRecords counts the inventory items that have no transactions and, if requested, adds a
 * zero-transaction line for each one. NumOfItemsToShow later reads that count to size the ranked
 * subset, so the count must be set first. Item rows are grouped by comparable item number,
 * descending when the top items are shown and ascending otherwise. A per-product group with a
 * summary is added when location info is shown without grouping by location. Clicking a detail row
 * creates a DrillDownToProdAnalysisDetReport, which passes the item, and the location when it is
 * shown, into the detail report options.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class ProdAnalysisSummReportBuilder : CustProdAnalysisReportBuilderBase
    {
        // For sale do not contain Sales Totals, use summary in report
        protected override int NumOfItemsToShow
        {
            get
            {
                // Takes the given percentage of the ranked items and rounds up; for example, 45
                // items with 5 lacking transactions excluded and a ByPercent of 10 give 40 × 10 /
                // 100 = 4, while 41 items would give 4.1, rounded up to 5.
                int totalNumOfItem;
                if (CustProdOptions.IncludeNoTrans)
                {
                    totalNumOfItem = InventRecords.Count;
                }
                else
                {
                    // NumItemsWithNoTrans is set in AddNoTransRecords, so this branch relies on
                    // that method having run.
                    totalNumOfItem = InventRecords.Count - NumItemsWithNoTrans;
                }

                return (int)Math.Ceiling(totalNumOfItem * CustProdOptions.ByPercent / 100.0);
            }
        }

        // Index of columns in ProdAnalysisRptRecord
        protected override int MarginColId
        {
            get { return 9; }
        }

        protected override int ROIColId
        {
            get { return 11; }
        }

        protected override int RevenueColId
        {
            get { return 6; }
        }

        protected override int ProfitColId
        {
            get { return 8; }
        }

        protected override int QuantityColId
        {
            get { return 4; }
        }

        protected override int AvgInventValueColId
        {
            get { return 10; }
        }

        protected override int COGSColId
        {
            get { return 7; }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, TabularDescriptor descriptor)
        {
            // With location info shown but not grouped, the summary viewer is built with the
            // ItemNoComparable key so it can relate the several location lines of one item.
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
            {
                return new CustProdAnalysisSummaryReportViewer(data, descriptor, "ItemNoComparable");
            }
            else
            {
                return base.CreateReportDataViewerInstance(data, descriptor);
            }
        }

        // Add the inventory record with no transactions
        protected override void AddNoTransRecords(List<object> data)
        {
            List<CustProdAnalRptInventRecord> notInvetList = GetInventListNotInTrans();
            // The count is stored whether or not no-transaction lines are added, because
            // NumOfItemsToShow subtracts it when they are excluded.
            NumItemsWithNoTrans = notInvetList.Count;
            if (CustProdOptions.IncludeNoTrans)
            {
                string noLocationString = SimplyLanguage.Instance.GetString("NET_AnalysisRpt", "NOLOCATION");
                foreach (CustProdAnalRptInventRecord invtRec in notInvetList)
                {
                    ProdAnalysisRptRecord record = new ProdAnalysisRptRecord();
                    // Each added line has no transactions, location id 0 with the localized
                    // no-location label, and an empty sell unit.
                    record.NoTrans = 0;
                    record.InventId = invtRec.InventId;
                    record.ItemNo = invtRec.PartCode;
                    record.ItemDescription = invtRec.Name;
                    record.SellUnit = "";
                    record.LocId = 0;
                    record.LocationName = noLocationString;

                    // A null customer is passed; this class's override reads only the inventory
                    // record.
                    FillAdditionalFieldsAndUDF(record, null, invtRec);
                    data.Add(record);
                }
            }
        }

        protected override TabularReportGrouping CreateRptBaseGroup()
        {
            // Ranking by ItemNoComparable with ItemNoDescString as the display text; ShowTop
            // reverses the order so the highest values come first.
            TabularReportGrouping group = new TabularReportGrouping("ItemNoComparable", "ItemNoDescString", 0);
            if (CustProdOptions.ShowTop)
            {
                group.Direction = DataSort.SORT_DIRECTION.DESCENDING;
            }
            else
            {
                group.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            }
            return group;
        }

        protected override ProdAnalysisRptRecord CreateRptRecord()
        {
            return new ProdAnalysisRptRecord();
        }

        protected override void FillAdditionalFieldsAndUDF(ProdAnalysisRptRecord rptlineRecord, CustProdAnalysisCustomerRptData customerRecord, CustProdAnalRptInventRecord inventoryRecord)
        {
            // Only the five inventory user-defined fields are copied; the customer record argument
            // is not read here.
            rptlineRecord.UDF1 = inventoryRecord.UDF1;
            rptlineRecord.UDF2 = inventoryRecord.UDF2;
            rptlineRecord.UDF3 = inventoryRecord.UDF3;
            rptlineRecord.UDF4 = inventoryRecord.UDF4;
            rptlineRecord.UDF5 = inventoryRecord.UDF5;
        }

        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
            {
                // This extra level gathers an item's per-location lines under one product heading,
                // in the same direction as the ranking group.
                TabularReportGrouping productGrp = new TabularReportGrouping("ItemNoComparable", "");
                if (CustProdOptions.ShowTop)
                {
                    productGrp.Direction = DataSort.SORT_DIRECTION.DESCENDING;
                }
                else
                {
                    productGrp.Direction = DataSort.SORT_DIRECTION.ASCENDING;
                }
                productGrp.Style = CustProdOptions.CreateTextualStyle(RowType.DetailRow);        // Need this to make ReportViewer use style of the group instead of default
                ReportSummary summary = new ReportSummary(GetSummaryList());
                // The product summary is hidden when the item has only one location line and is
                // followed by a blank row.
                summary.SuppressForSingleItem = true;
                summary.BlankRowAfter = true;
                productGrp.AddSummary(summary);
                groups.Add(productGrp);
            }
            return groups;
        }

        protected override List<object> CombineDataWithGroup(List<object> rawData)
        {
            List<DataGrouping> groups = CreateLocationGroup();

            // Rows sharing location group keys and item number are merged by CombineDataHelper
            // into one line per item.
            TabularReportGrouping productGrp = new TabularReportGrouping("ItemNo", "");
            groups.Add(productGrp);

            // Unlike the detail builder, the location id is a key whenever location info is shown,
            // even when grouping by location.
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo)
            {
                TabularReportGrouping locationGrp = new TabularReportGrouping("LocId", "");
                groups.Add(locationGrp);
            }

            return CombineData(rawData, groups, new CombineDataDelegate(CombineDataHelper), true);
        }

        protected override bool SuppressSameValueForColumn(int columnId)
        {
            // Only columns 1 and 2 are blanked when they repeat the value from the row above;
            // every other column is always printed.
            return ((columnId == 1) || (columnId == 2));
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Only plain detail rows with a data record drill down; group rows and header clicks
            // return null.
            if ((e.Group == -1) && (e.Row != -1) && (e.Data != null))
            {
                ProdAnalysisRptRecord record = e.Data as ProdAnalysisRptRecord;
                // The clicked line's location is passed only when location info is displayed,
                // since only then does each line belong to a single location.
                if (!CustProdOptions.IncludeOnLedgerList || !CustProdOptions.ShowLocationInfo)
                {
                    return new DrillDownToProdAnalysisDetReport(record.InventId);
                }
                else
                {
                    return new DrillDownToProdAnalysisDetReport(record.InventId, record.LocId);
                }
            }
            else
            {
                return null;
            }
        }

        protected override bool ApplyCustInventTransactionFilter(CustProdAnalysisTransRptData record)
        {
            // Returns true only when both quantity and revenue are exactly 0.0; a row with Qty 0
            // and Rev 12.5 gives false.
            return ((record.Qty == 0.0) && (record.Rev == 0.0));
        }

        protected override void PreFillCustInventQty(CustProdAnalysisTransRptData record)
        {
            // Absoult quantity do not need to be put into the total
        }

        /// <summary>
        /// Each outer entry holds the inner per-key records of one outer key, which is counted as
        /// one item; the outer key qualifies only if none of its inner records is in a transaction.
        /// The last inner record scanned is returned as its representative. For example, inner
        /// records A (not in a transaction) then B (in a transaction) give null, so nothing is
        /// added. An empty inner dictionary also leaves null.
        /// </summary>
        private List<CustProdAnalRptInventRecord> GetInventListNotInTrans()
        {
            List<CustProdAnalRptInventRecord> resultList = new List<CustProdAnalRptInventRecord>();
            foreach (KeyValuePair<int, Dictionary<int, CustProdAnalRptInventRecord>> pair in InventRecords)
            {
                CustProdAnalRptInventRecord noTransInvRec = null;
                foreach (KeyValuePair<int, CustProdAnalRptInventRecord> pair2 in pair.Value)
                {
                    noTransInvRec = pair2.Value;
                    if (noTransInvRec.InTransaction)
                    {
                        noTransInvRec = null;
                        break;
                    }
                }
                if (noTransInvRec != null)
                {
                    resultList.Add(noTransInvRec);
                }
            }
            return resultList;
        }
    }

    public class DrillDownToProdAnalysisDetReport : DrillDownToCustProdAnalysisDetReportBase
    {
        public DrillDownToProdAnalysisDetReport(int prodId)
            : base(prodId)
        {
        }

        public DrillDownToProdAnalysisDetReport(int prodId, int locationId)
            : base(prodId, locationId)
        {
        }

        protected override CustProdAnalysisDiff CreateCustProdDiff()
        {
            // Supplies the product variant of the differences object the base drill-down uses.
            return new ProdAnalysisDiff();
        }

        #region ReportOptionsModel initialization and control
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            CustProdAnalysisReportOptions ropt = drillTo as CustProdAnalysisReportOptions;
            // The drill-to options must be CustProdAnalysisReportOptions; the item is set before
            // the base initialization runs.
            ropt.SetDrillToInvent(DrillToID);
            base.InitializeDrillToWithDrillFrom(drillTo, drillFrom);
        }
        #endregion
    }
}

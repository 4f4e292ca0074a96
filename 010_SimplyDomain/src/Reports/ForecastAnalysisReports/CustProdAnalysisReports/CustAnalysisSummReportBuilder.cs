/*
 * Builds the customer analysis summary report on top of CustProdAnalysisReportBuilderBase, with
 * one row per customer, optionally split by location. It supplies the fixed column ids of the
 * calculated columns and limits the shown customers to a percentage. It adds zero-transaction rows
 * for customers without transactions, sorts raw records by customer, location and item before
 * merging, and records per-item, per-location average inventory values while merging. The option
 * combination IncludeOnLedgerList plus ShowLocationInfo without GroupByLocation recurs throughout
 * and switches on per-location rows under each customer. NumOfItemsToShow reads
 * NumItemsWithNoTrans, which AddNoTransRecords sets, so that count must already be filled when the
 * limit is read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustAnalysisSummReportBuilder : CustProdAnalysisReportBuilderBase
    {
        #region Protect Properties

        /// <summary>
        /// The number of customers shown is the customer count times ByPercent, rounded up.
        /// Example: 7 customers, 2 without transactions, IncludeNoTrans off and ByPercent 50 give 5
        /// * 50 / 100 = 2.5, which rounds to 3. A ByPercent of 0 gives 0.
        /// </summary>
        protected override int NumOfItemsToShow
        {
            get 
            {
                int numMaxItems;
                
                if (CustProdOptions.IncludeNoTrans)
                {
                    numMaxItems = CustomerRecords.Count;
                }
                else
                {
                    numMaxItems = CustomerRecords.Count - NumItemsWithNoTrans;
                }

                // Dividing by 100.0 keeps the product in floating point, so Math.Ceiling sees the
                // fraction instead of an already truncated integer.
                return (int) Math.Ceiling(numMaxItems * CustProdOptions.ByPercent / 100.0);
            }
        }

        /// <summary>
        /// Fixed column ids for this layout: quantity 2, revenue 3, COGS 4, profit 5, margin 6,
        /// average inventory value 7 and ROI 8. Column 0 is the one whose repeated values are
        /// suppressed.
        /// </summary>
        protected override int MarginColId
        {
            get { return 6; }
        }

        protected override int ROIColId
        {
            get { return 8; }
        }

        protected override int RevenueColId
        {
            get { return 3; }
        }
        
        protected override int ProfitColId
        {
            get { return 5; }
        }

        protected override int QuantityColId
        {
            get { return 2; }
        }

        protected override int AvgInventValueColId
        {
            get { return 7; }
        }

        protected override int COGSColId
        {
            get { return 4; }
        }

        #endregion

        #region Protected Methods

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // This report uses a viewer keyed on CustNameComparable only when location rows are
            // listed under each customer rather than grouped by location. All other option
            // combinations use the base viewer.
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
                return new CustProdAnalysisSummaryReportViewer(data, descriptor, "CustNameComparable"); 
            else
                return base.CreateReportDataViewerInstance(data, descriptor);
        }

        protected override void AddNoTransRecords(List<object> data)
        {
            // No-transaction customers are counted even when they are not added, because
            // NumOfItemsToShow subtracts this count when IncludeNoTrans is off.
            List<CustProdAnalysisCustomerRptData> noTransCustList = GetCustListNotInTrans();

            NumItemsWithNoTrans = noTransCustList.Count;

            if (CustProdOptions.IncludeNoTrans)
            {
                // One localized location label is looked up once and shared by every added row.
                string locName = SimplyLanguage.Instance.GetString("NET_AnalysisRpt", "NOLOCATION");

                foreach(CustProdAnalysisCustomerRptData cust in noTransCustList)
                {
                    CustAnalysisRptRecord custReportRow = new CustAnalysisRptRecord();
                    // Records default NoTrans to 1, and 0 marks this row as a customer without any
                    // transaction. LocId 0 and Qty 0 keep the row out of any real location and
                    // quantity.
                    custReportRow.NoTrans = 0;
                    custReportRow.CustId = cust.Id;
                    custReportRow.CustName = cust.Name;
                    custReportRow.LocId = 0;
                    custReportRow.LocationName = locName;
                    custReportRow.Qty = 0;
                    // There is no inventory record for such a customer, so null is passed and only
                    // the customer fields and UDFs get filled.
                    FillAdditionalFieldsAndUDF(custReportRow, cust, null);

                    data.Add(custReportRow);
                }
            }
        }

        protected override TabularReportGrouping CreateRptBaseGroup()
        {
            // The base group sorts by CustNameComparable and displays CustName. ShowTop picks
            // ascending order, and otherwise the order is descending.
            TabularReportGrouping grouping = new TabularReportGrouping("CustNameComparable", "CustName", 0);
            
            if (CustProdOptions.ShowTop)
                grouping.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            else
                grouping.Direction = DataSort.SORT_DIRECTION.DESCENDING;

            return grouping;
        }

        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();

            // When location rows are listed under each customer, a second customer-level grouping
            // adds a total row per customer. Its direction follows the same ShowTop rule as the
            // base group.
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
            {
                TabularReportGrouping grouping2 = new TabularReportGrouping("CustNameComparable", "", 0);

                if (CustProdOptions.ShowTop)
                    grouping2.Direction = DataSort.SORT_DIRECTION.ASCENDING;
                else
                    grouping2.Direction = DataSort.SORT_DIRECTION.DESCENDING;

                // Create the style
                grouping2.Style = CustProdOptions.CreateTextualStyle(RowType.TotalRow);

                // Add the summary rows
                ReportSummary reportSumm1 = new ReportSummary(GetSummaryList());
                // A customer with only one location row gets no total, because the total would
                // just repeat that row. A blank row follows each total that is shown.
                reportSumm1.SuppressForSingleItem = true;
                reportSumm1.BlankRowAfter = true;
                grouping2.AddSummary(reportSumm1);

                groups.Add(grouping2);
            }

            return groups;
        }

        protected override List<object> CombineDataWithGroup(List<object> rawData)
        {
            // The same groups drive both the sort keys below and the merge in CombineData. Their
            // order matters: location group, then CustName, then LocId when location rows are
            // listed under customers.
            List<DataGrouping> groups = CreateLocationGroup();

            // The CustName property needs to be put here for Property sorting
            TabularReportGrouping reportGroup = new TabularReportGrouping("CustName", "", 0);
            groups.Add(reportGroup);

            // The LocId property is put here so that the records can be sorted by LocId for the next TabularReportGrouping when
            // running filters and sorts
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
            {
                TabularReportGrouping groupingLoc = new TabularReportGrouping("LocId", "", 0);
                groups.Add(groupingLoc);
            }
            
            // add Sorts for the groups
            ListData filteredSortedRawData = new ListData(rawData);
            foreach (DataGrouping grouping in groups)
            {
                // One property sort is added per group, in group order, so records with equal keys
                // end up next to each other for merging.
                filteredSortedRawData.Sort.Add(new DataSort(new PropertySort(grouping.Property)));
            }

            // Add the item ItemNo property sort here
            filteredSortedRawData.Sort.Add(new DataSort(new PropertySort("ItemNo")));

            // Add the LocId property sort here
            if (!CustProdOptions.IncludeOnLedgerList || !CustProdOptions.ShowLocationInfo)
            {
                filteredSortedRawData.Sort.Add(new DataSort(new PropertySort("LocId")));
            }

            filteredSortedRawData.ApplySortFilter();

            // CombineDataHelper is passed as the merge callback, so each merge also collects the
            // inventory value breakdown.
            return base.CombineData(rawData, groups, new ReportBuilder.CombineDataDelegate(CombineDataHelper), false);
        }

        protected override bool SuppressSameValueForColumn(int columnId)
        {
            // Only column 0, the customer column, has repeated values blanked in consecutive rows.
            return columnId == 0;
        }

        #endregion

        #region Vritual Methods

        /// <summary>
        /// This method creates the CustAnalysisSummRptRecord which is used for the CustAnalysisSummary report
        /// The CustAnalysisSummRptRecord stores the custom data in InventValueBreakdown for the calculation.
        /// </summary>
        protected override ProdAnalysisRptRecord CreateRptRecord()
        {
            // AddInventValueBreakdown reads InventValueBreakdown through an as-cast, so records
            // built for merging must be of this type.
            return new CustAnalysisSummRptRecord();
        }

        protected override void FillAdditionalFieldsAndUDF(ProdAnalysisRptRecord rptlineRecord, CustProdAnalysisCustomerRptData customerRecord, CustProdAnalRptInventRecord inventoryRecord)
        {
            // Expects a CustAnalysisRptRecord; the as-cast yields null for any other record type.
            CustAnalysisRptRecord record = rptlineRecord as CustAnalysisRptRecord;

            record.City = customerRecord.City;
            record.Province = customerRecord.ProvState;
            record.Country = customerRecord.Country;
            // The department id is turned into a display string, with CompOther.Instance.AcctInRpt
            // passed to shape the display.
            record.Dept = Departments.Instance.GetDeptDispStrById(customerRecord.DfltDptId, CompOther.Instance.AcctInRpt);
            record.Since = customerRecord.Since;
            // The English price list description is used when the language is English, and
            // PricelistDescF is used otherwise.
            record.PriceList = Simply.Domain.Utility.SimplyLanguage.Instance.UseEnglish() ?
                                                customerRecord.PricelistDesc :
                                                customerRecord.PricelistDescF;

            // Populate User Defined Fields
            record.UDF1 = customerRecord.UsrDfnd1;
            record.UDF2 = customerRecord.UsrDfnd2;
            record.UDF3 = customerRecord.UsrDfnd3;
            record.UDF4 = customerRecord.UsrDfnd4;
            record.UDF5 = customerRecord.UsrDfnd5;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Drill-down is offered only for a data row: Group -1 (not a group row), a real row
            // index and attached data. Any other click returns null, meaning no drill-down.
            if (e.Group == -1 && e.Row != -1 && e.Data != null)
            {
                ProdAnalysisRptRecord rec = e.Data as ProdAnalysisRptRecord;
                // Without location info, the detail report opens for the customer alone. With it,
                // the detail report also opens for the row's location.
                if (!CustProdOptions.IncludeOnLedgerList || !CustProdOptions.ShowLocationInfo)
                {
                    // Drill ToCust only
                    return new DrillDownToCustAnalysisDetReport(rec.CustId);
                }
                else
                {
                    // Drill ToCust and DrillLocation
                    return new DrillDownToCustAnalysisDetReport(rec.CustId, rec.LocId);
                }
            }
            return null;
        }

        protected override void CombineDataHelper(object addTo, object addFrom)
        {
            // combine the InventValueBreakdown for averge invent value
            AddInventValueBreakdown(addTo, addFrom);

            base.CombineDataHelper(addTo, addFrom);
        }
        /// <summary>
        /// On the first merge, recTo seeds the breakdown with its own item and location value.
        /// recFrom's value is then filed under its inventory id and location id when its item
        /// differs from recTo's item. With location rows shown, a different location name also
        /// counts. Example: recTo item A at location 1 with 100 merged with item B at location 1
        /// with 50 gives {A:{1:100}, B:{1:50}}. A second record of item A in the no-location branch
        /// is skipped. Dictionary.Add throws if the same inventory id and location id pair is added
        /// twice.
        /// </summary>
        protected virtual void AddInventValueBreakdown(object addTo, object addFrom)
        {
            CustAnalysisSummRptRecord recTo = addTo as CustAnalysisSummRptRecord;
            CustAnalysisSummRptRecord recFrom = addFrom as CustAnalysisSummRptRecord;

            if (recTo.InventValueBreakdown == null)
            {
                recTo.InventValueBreakdown = new Dictionary<int, Dictionary<int, double>>();
                recTo.InventValueBreakdown.Add(recTo.InventId, new Dictionary<int, double>());
                recTo.InventValueBreakdown[recTo.InventId].Add(recTo.LocId, recTo.AvgInventValue);
            }

            if (!CustProdOptions.IncludeOnLedgerList || !CustProdOptions.ShowLocationInfo)
            {
                // recTo keeps the item of the first merged record, so every later record is
                // compared against that first item.
                if (recTo.ItemNo != recFrom.ItemNo)
                {
                    if (!recTo.InventValueBreakdown.ContainsKey(recFrom.InventId))
                    {
                        recTo.InventValueBreakdown.Add(recFrom.InventId, new Dictionary<int, double>());
                    }
                    recTo.InventValueBreakdown[recFrom.InventId].Add(recFrom.LocId, recFrom.AvgInventValue);
                }
            }
            else
            {
                if (recTo.ItemNo != recFrom.ItemNo || recTo.LocationName != recFrom.LocationName)
                {
                    if (!recTo.InventValueBreakdown.ContainsKey(recFrom.InventId))
                    {
                        recTo.InventValueBreakdown.Add(recFrom.InventId, new Dictionary<int, double>());
                    }
                    recTo.InventValueBreakdown[recFrom.InventId].Add(recFrom.LocId, recFrom.AvgInventValue);
                }
            }
        }

        protected override bool ApplyCustInventTransactionFilter(CustProdAnalysisTransRptData record)
        {
            // Matches a transaction whose quantity and amount are both zero. The base decides what
            // a match does.
            return record.Qty == 0 && record.Amt == 0;
        }

        protected override void PreFillCustInventQty(CustProdAnalysisTransRptData record)
        {
            // A transaction without an inventory item (id 0 or less) and with zero quantity is
            // given quantity 1, so it counts as one unit.
            if (record.InventId <= 0 && record.Qty == 0)
            {
                record.Qty = 1;
            }
        }

        #endregion

        #region Private Methods

        // Helper method: returns the list of customers which are not in transactions.
        private List<CustProdAnalysisCustomerRptData> GetCustListNotInTrans()
        {
            // Keeps the order of CustomerRecords. The list is empty when every customer is in a
            // transaction.
            List<CustProdAnalysisCustomerRptData> customersNotInTransList = new List<CustProdAnalysisCustomerRptData>();

            foreach (CustProdAnalysisCustomerRptData cust in CustomerRecords)
            {
                if (!cust.InTransaction) customersNotInTransList.Add(cust);
            }

            return customersNotInTransList;
        }

        #endregion
    }
}

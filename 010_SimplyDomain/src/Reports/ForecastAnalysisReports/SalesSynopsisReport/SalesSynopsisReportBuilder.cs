/*
 * Builds the sales synopsis report. CreateRawData loads several lists of sales figures for the
 * options' date range in the home currency and turns each row into a SalesSynopsisReportRecord.
 * Each record gets a LineOrder that puts the sections in a fixed order, and the records are
 * returned as sorted ListData. CreateColumnForID maps column IDs to record properties and keeps
 * the quantity and amount columns in fields. CreateDescriptor reads those fields for the
 * per-journal totals and the report-wide total. Clicking a detail row that has an inventory ID
 * opens inventory transaction detail for the same dates.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport
{
    // <summary> <c>SalesSynopsisReportBuilder</c> represents a business logic specific
    // builder for the Sales Synopsis report.  It basically configures the <c>DataViewerDescriptor</c>
    // to adequately represent the data as the user sees it.</summary>
    public class SalesSynopsisReportBuilder : ReportBuilderDrillToReport
    {
        protected SalesSynopsisOptionsModel Opts	{
            get {
                // Null if OptionsModel is some other options type.
                return OptionsModel as SalesSynopsisOptionsModel;
            }
        }
        protected override int DetailIndent {
            get { return 5; }
        }
        protected override RawData CreateRawData()
        {
            // used to retrieve data
            SalesSynopsisRptDataList items = new SalesSynopsisRptDataList();
            SalesSynopsisRptDataList inv = new SalesSynopsisRptDataList();
            SalesSynopsisRptDataList freight = new SalesSynopsisRptDataList();
            SalesSynopsisRptDataList discount = new SalesSynopsisRptDataList();
            SalesSynopsisRptDataList tax = new SalesSynopsisRptDataList();
            SalesSynopsisRptDataList rec = new SalesSynopsisRptDataList();
            SalesSynopsisRptDataList dep = new SalesSynopsisRptDataList();
            SalesReceiptsRptDataList totalRec = new SalesReceiptsRptDataList();

            List<object> dataList = new List<object>();
            // The same home-currency value is passed to every load call below, so all amounts are
            // in one currency.
            short homeCurrency = Currencies.Instance.GetHomeCurrencyDec();
            // Item rows keep 0; each later row adds 1 first, so non-item rows are numbered 1, 2, 3
            // in load order. With 3 items, 1 non-inventory row and 2 freight rows, the orders are
            // 0,0,0 then 1 then 2,3.
            short lineOrderCount = 0;

            items.LoadItems(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate, SimplyLanguage.Instance.UseEnglish());
            inv.LoadNonInventItems(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate);
            freight.LoadFreight(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate);
            discount.LoadDiscounts(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate);
            tax.LoadTaxes(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate, SimplyLanguage.Instance.UseEnglish());
            // rec and dep come from the same loader and differ only in the final flag; the loops
            // below label them as receipts and deposits.
            rec.LoadReceivables(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate, true);
            dep.LoadReceivables(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate, false);

            totalRec.LoadLessToBePaid(homeCurrency, Opts.DateRange.StartDate, Opts.DateRange.EndDate); //for total sales and receipts

            // The sum of all list counts; the loops call CalculateAndUpdateProgress once for each
            // record they add.
            this.RecCount = (
                items.Count +
                inv.Count +
                freight.Count +
                discount.Count +
                tax.Count +
                rec.Count +
                dep.Count +
                totalRec.Count
                );

            SalesSynopsisReportRecord r;

            // The counter is not increased here, so every item row has LineOrder 0 and the second
            // sort key decides their order.
            foreach (SalesSynopsisRptData sData in items)
            {
                r = new SalesSynopsisReportRecord(sData, 9, lineOrderCount);
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            foreach (SalesSynopsisRptData sData in inv)
            {
                ++lineOrderCount;
                r = new SalesSynopsisReportRecord(sData, 9, lineOrderCount);
                // The loaded description is replaced by one localized label for every row in this
                // section.
                r.Desc = SimplyLanguage.Instance.GetString("Invrep", "INVOTHERNONINVITEMS");
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            foreach (SalesSynopsisRptData sData in freight)
            {
                ++lineOrderCount;
                r = new SalesSynopsisReportRecord(sData, 9, lineOrderCount);
                r.Desc = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_FREIGHT");
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            foreach (SalesSynopsisRptData sData in discount)
            {
                ++lineOrderCount;
                r = new SalesSynopsisReportRecord(sData, 9, lineOrderCount);
                r.Desc = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_DISCOUNTS");
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            // Tax rows keep the description they were loaded with.
            foreach (SalesSynopsisRptData sData in tax)
            {
                ++lineOrderCount;
                r = new SalesSynopsisReportRecord(sData, 9, lineOrderCount);
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            foreach (SalesSynopsisRptData sData in rec)
            {
                ++lineOrderCount;
                r = new SalesSynopsisReportRecord(sData, 14, lineOrderCount);
                r.Desc = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_RECEIPTS");
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            foreach (SalesSynopsisRptData sData in dep)
            {
                ++lineOrderCount;
                r = new SalesSynopsisReportRecord(sData, 14, lineOrderCount);
                r.Desc = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_DEPOSITS");
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }

            // These rows use the constructor without the numeric argument that the other sections
            // pass.
            foreach (SalesReceiptsRptData sData in totalRec)
            {
                ++lineOrderCount;
                // The loaded amount is what customers are still to pay; flipping it takes it off the total.
                sData.Amt = -sData.Amt;
                r = new SalesSynopsisReportRecord(sData, lineOrderCount);
                CalculateAndUpdateProgress();
                dataList.Add(r);
            }


            // create report data using a ListData
            ListData reportData = new ListData(dataList);

            // -1 selects the default sort in CreateNonColumnSort, in ascending order.
            reportData.Sort = CreateNonColumnSort(-1, false);

            return reportData;
        }

        /// <summary>
        /// Only sortID -1 adds sort keys; any other ID returns an empty list. LineOrder is sorted
        /// first, and the second key only orders the item rows, because they all share LineOrder 0
        /// while every other row has its own number.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {

            List<DataSort> sorts = new List<DataSort>(2);
            DataSort.SORT_DIRECTION sortDirection = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;

            switch (sortID)
            {
                case -1: // set to default line order, then based on item number or description
                    sorts.Add(new DataSort(new PropertySort("LineOrder"), sortDirection));
                    // When InvWhichKey is 2, items are sorted by item number; otherwise they are
                    // sorted by description.
                    if (CompOther.Instance.InvWhichKey == 2)
                        sorts.Add(new DataSort(new PropertySort("ItemNo"), sortDirection));
                    else
                        sorts.Add(new DataSort(new PropertySort("Desc"), sortDirection));
                    break;
            }

            return sorts;
        }


        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableColumn = null;

            // An ID not handled below leaves the result null.
            switch (col.ID)
            {
                case SalesSynopsisReportColumns.ItemNo:
                    tableColumn = ConvertToTextColumn(col, "ItemNo");
                    break;
                case SalesSynopsisReportColumns.Description:
                    tableColumn = ConvertToTextColumn(col, "Desc");
                    break;
                case SalesSynopsisReportColumns.NumTrans:
                    tableColumn = ConvertToDoubleColumn(col, "NumTran");
                    (tableColumn as DoubleColumn).DecFormat.NumDecs = 0;
                    break;
                case SalesSynopsisReportColumns.Quantity:
                    tableColumn = m_quantityCol = ConvertToDoubleColumn(col, "Qty");
                    break;
                case SalesSynopsisReportColumns.Unit:
                    tableColumn = ConvertToTextColumn(col, "Unit");
                    break;
                case SalesSynopsisReportColumns.Amount:
                    tableColumn = m_amountCol = ConvertToDoubleColumn(col, "Amt");
                    break;
            }

            return tableColumn;
        }

        /// <summary>
        /// These are set only when CreateColumnForID builds the quantity and amount columns; the
        /// summaries in CreateDescriptor take them as they are at that moment.
        /// </summary>
        DoubleColumn m_quantityCol;
        DoubleColumn m_amountCol;

        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor tabularDescriptor = base.CreateDescriptor() as TabularDescriptor;

            // Adding grouping dimension
            List<DataGrouping> l_Groupings = new List<DataGrouping>();

            // Groups rows by the Journal property and shows GroupName as the group label in a
            // column 400 wide.
            TabularReportGrouping jGroup = new TabularReportGrouping("Journal", "GroupName", 0);
            jGroup.GroupColumns[0].Width = 400;
            jGroup.Style = Opts.CreateTextualStyle(RowType.TotalRow);

            // Each journal group ends with a total of quantity and amount.
            ReportSummary trSummary = new ReportSummary(
                    new List<ColSummary>(
                        new ColSummary[]{
                        new SumSummary(SalesSynopsisReportColumns.Quantity, m_quantityCol),
                        new SumSummary(SalesSynopsisReportColumns.Amount, m_amountCol)
                        })
                    );

            trSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
            trSummary.BlankRowBefore = true;
            trSummary.SingleLineBefore = true;

            jGroup.AddSummary(trSummary);

            l_Groupings.Add(jGroup);

            tabularDescriptor.Groupings = l_Groupings;

            // The grand total sums only amount, over all rows, including the negated amounts still
            // to be paid.
            ReportSummary rSummary = new ReportSummary(
                    new List<ColSummary>(new ColSummary[] {
                        new SumSummary(SalesSynopsisReportColumns.Amount, m_amountCol)
                        })
                    );

            rSummary.SummaryText = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_TOTALSALESREC");
            rSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
            rSummary.BlankRowBefore = true;
            rSummary.SingleLineBefore = true;
            rSummary.DoubleLineAfter = true;

            tabularDescriptor.AddReportSummary(rSummary);

            return tabularDescriptor;
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // A custom viewer so that non-item rows can show an empty quantity cell.
            SalesSynopsisReportViewer reportViewer = new SalesSynopsisReportViewer(data, descriptor);
            return reportViewer;
        }

        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // drill down is not allowed for "Less Amt to Be Paid By Customer"
            if (e.Row != -1 && e.Group == -1 && e.Data != null)
            {
                SalesSynopsisReportRecord rec = e.Data as SalesSynopsisReportRecord;

                // A record with InventId 0 is not tied to an inventory item, so the base handler
                // decides.
                if (rec.InventId != 0)	// 0 if we don't have an inventId
                {
                    // Passes the report's date range so that the detail report covers the same
                    // period.
                    return new DrillDownToInvtTransDetail(rec.InventId)
                    {
                        StartDate = this.Opts.DateRange.StartDate,
                        EndDate = this.Opts.DateRange.EndDate
                    };
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }
    }
}

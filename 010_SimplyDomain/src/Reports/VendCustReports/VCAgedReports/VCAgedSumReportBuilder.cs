/*
 * Builds the aged summary report for vendors and customers. GetVendCustRptDatas creates a per-user
 * database view for the as-at date and age periods, reads the filtered and sorted summary rows
 * from it, then drops the view. CreateRawData wraps each row that has a non-zero total into a
 * record and returns the list sorted by name. CreateColumnForID binds each column ID to a record
 * property and keeps the five money columns in fields, which CreateSummaryCols then totals either
 * over all rows or for one currency. Clicking a data row drills down to the detail report for that
 * vendor or customer.
 */
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Reports.VendCustReports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    public class VCAgedSumReportBuilder : VCAgedReportBuilder
    {
        public VCAgedSumReportBuilder(VCAgedOverdueReportDiff vcDiff)
            : base(vcDiff)
        { }

        protected override int DetailIndent
        {
            // Detail rows are indented 20 when grouped by department and 10 otherwise.
            get { return opts.GroupByDepartments ? 20 : 10; }
        }

        #region
        protected override RawData CreateRawData()
        {
            List<object> rptRecList = new List<object>();
            IBasicList vendCustList = GetVendCustRptDatas();
            // RecCount is the number of rows read, not the number kept, so progress advances once
            // per row even for rows that IncludeVendCustData drops. For example, 50 rows with 10
            // zero totals give a RecCount of 50 and 40 records.
            RecCount = vendCustList.Count;
            foreach (VCAgedSumRptData data in vendCustList)
            {
                CalculateAndUpdateProgress();
                if (IncludeVendCustData(data))
                {
                    VCAgedOverdueSumRptRecord rec = new VCAgedOverdueSumRptRecord(data, opts.ShowForeign);
                    rptRecList.Add(rec);
                }
            }
            ListData list = new ListData(rptRecList);
            //default sort is 'Name', all other filtering and sorting is done in db query
            list.Sort.Add(new DataSort(new PropertySort("VCName")));
            return list;
        }

        /// <summary>
        /// Hooks up the default column sorting only
        /// </summary>
        /// <param name="sortID">The sort ID.</param>
        /// <param name="descending">if set to <see langword="true"/> [descending].</param>
        /// <returns></returns>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> sortFields = new List<DataSort>(2);
            // Only the default sort ID produces a sort on VCName. Any other ID returns an empty
            // list, which leaves the order the query produced.
            switch (sortID)
            {
                case (short)VCAgedSumSortFilter.Sort.DEFAULT:
                    sortFields.Add(new DataSort(new PropertySort("VCName")));

                    break;
                // client uses db query for the rest
                default:
                    break;
            }
            return sortFields;
        }

        /// <summary>
        /// Creates a column for an ID number.
        /// </summary>
        /// <param name="col">column object with info like ID number</param>
        /// <returns>the finished column</returns>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn newCol = null;
            // Each column ID maps to a property of the summary record. The money columns are also
            // kept in fields so CreateSummaryCols can attach totals to them. An ID not listed here
            // returns null.
            switch (col.ID)
            {
                case VCAgedSumColumns.Name:
                    newCol = ConvertToTextColumn(col, "VCName");
                    break;
                case VCAgedSumColumns.CurrencyCode:
                    newCol = ConvertToTextColumn(col, "CurrencyCode");
                    break;
                case VCAgedSumColumns.Total:
                    newCol = m_totalCol = ConvertToCurrencyColumn(col, "TotalAmt",
                                                        "-", opts.ShowForeign);
                    break;
                case VCAgedSumColumns.Current:
                    newCol = m_currentCol = ConvertToCurrencyColumn(col, "CurrentAmt",
                                                        "-", opts.ShowForeign);
                    break;
                case VCAgedSumColumns.Age1:
                    newCol = m_age1Col = ConvertToCurrencyColumn(col, "Age1Amt",
                                                        "-", opts.ShowForeign);
                    break;
                case VCAgedSumColumns.Age2:
                    newCol = m_age2Col = ConvertToCurrencyColumn(col, "Age2Amt",
                                                        "-", opts.ShowForeign);
                    break;
                case VCAgedSumColumns.Age3:
                    newCol = m_age3Col = ConvertToCurrencyColumn(col, "Age3Amt",
                                                        "-", opts.ShowForeign);
                    break;
            }
            return newCol;
        }

        /// <summary>
        /// Creates the summary cols.
        /// </summary>
        /// <param name="currencyID">The currency ID.</param>
        /// <returns></returns>
        protected override List<ColSummary> CreateSummaryCols(int currencyID)
        {
            List<ColSummary> summaryCols = new List<ColSummary>();
            // A currencyID of -1 sums each money column over all rows, and any other value sums
            // only that currency. Both branches build the same five totals in the same column
            // order, using the columns CreateColumnForID stored.
            if (currencyID == -1)
            {
                summaryCols.Add(new SumSummary(VCAgedSumColumns.Total, m_totalCol));
                summaryCols.Add(new SumSummary(VCAgedSumColumns.Current, m_currentCol));
                summaryCols.Add(new SumSummary(VCAgedSumColumns.Age1, m_age1Col));
                summaryCols.Add(new SumSummary(VCAgedSumColumns.Age2, m_age2Col));
                summaryCols.Add(new SumSummary(VCAgedSumColumns.Age3, m_age3Col));
            }
            else
            {
                summaryCols.Add(new SumByCurrency(VCAgedSumColumns.Total, m_totalCol, currencyID));
                summaryCols.Add(new SumByCurrency(VCAgedSumColumns.Current, m_currentCol, currencyID));
                summaryCols.Add(new SumByCurrency(VCAgedSumColumns.Age1, m_age1Col, currencyID));
                summaryCols.Add(new SumByCurrency(VCAgedSumColumns.Age2, m_age2Col, currencyID));
                summaryCols.Add(new SumByCurrency(VCAgedSumColumns.Age3, m_age3Col, currencyID));
            }
            return summaryCols;
        }

        /// <summary>
        /// Only drill down to detail.
        /// </summary>
        /// <param name="e"> Args list hold detail iformation</param>
        /// <returns>null if not a row click with data</returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // only row click, and data in back ref object
            if (e.Group == -1 && e.Row != -1 && e.Data != null)
            {
                // This is reached only for a click with Group -1, a valid Row and attached Data.
                // The record's VCId chooses the detail report to open, and every other click
                // returns null.
                VCAgedOverdueSumRptRecord vc = e.Data as VCAgedOverdueSumRptRecord;
                return opts.VCDiff.CreateDrillDownToDetailInfo(vc.VCId);
            }
            return null;
        }

        protected override IBasicList GetVendCustRptDatas()
        {
            VCAgedRptSumFactory factory =
                                opts.VCDiff.VCRptSumFactory as VCAgedRptSumFactory;

            int homeCurrencyID = Currencies.Instance.GetHomeCurrency().ID;
            // The same user ID is passed to CreateView, SelectVCAgeSumData and DropView. The view
            // must therefore be created before the select and dropped only after the data has been
            // read.
            int myID = User.Instance.ID;

            DateFormat report = new DateFormatReport();
            report.FormatDate(opts.ReportDate.AsAtDate);

            factory.CreateView(
                opts.ReportDate.AsAtDate,
                opts.VCDiff.AgePeriods,
                opts.ShowForeign,
                homeCurrencyID,
                myID);

            // The user's column sort and filter criteria are applied inside the query, which is
            // why CreateRawData adds only the default name sort.
            IBasicList dataList = factory.SelectVCAgeSumData(
                -2,
                myID,
                // column filtering and sorting
                opts.ReportSortFilter.GetSortCriteria(),
                // sort filtering
                opts.ReportSortFilter.GetFilterCriteria());

            factory.DropView(myID);

            return dataList;
        }

        protected override bool IncludeVendCustData(object data)
        {
            // Rows whose TotalAmt is exactly zero are left out even when the base filter accepts
            // them, so rows with no total balance do not appear.
            return base.IncludeVendCustData(data)
                && (data as VCAgedSumRptData).TotalAmt != 0;
        }

        #endregion
    }
}

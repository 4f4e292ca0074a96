/*
 * Builds the rows and totals of the vendor or customer overdue summary report. GetVendCustRptDatas
 * creates a per-user view for the as-at date and age periods, selects summary rows with the
 * current sort and filter criteria, and then drops the view. CreateRawData wraps each row that
 * passes IncludeVendCustData in a VCAgedOverdueSumRptRecord and updates progress as it goes.
 * CreateColumnForID stores each money column in a field that CreateSummaryCols later sums, so
 * columns must be created before summaries. A click on a data row drills down to that vendor's or
 * customer's detail.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities.Reports.VendCustReports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;


namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    public class VCOverdueSumReportBuilder : VCOverdueReportBuilder
    {
        #region Constructor
        public VCOverdueSumReportBuilder(VCAgedOverdueReportDiff vcDiff)
            : base(vcDiff)
        {
        }
        #endregion

        #region Overriden methods

        protected override int DetailIndent
        {
            get
            {
                // Rows are indented further, 20 instead of 10, when they are grouped under
                // departments.
                if (opts.GroupByDepartments) return 20;
                else return 10;
            }
        }

        protected override IBasicList GetVendCustRptDatas()
        {
            VCOverdueRptSumFactory sumFac = opts.VCDiff.VCRptSumFactory as VCOverdueRptSumFactory;
            
            int homeCurID = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrency().ID;
            int userID = Sage.Simply.Domain.Entities.User.Instance.ID;
            Sage.Simply.Domain.Entities.Support.DateFormat df = new Sage.Simply.Domain.Entities.Support.DateFormatReport();
            df.FormatDate(opts.ReportDate.AsAtDate);

            // The view is keyed by user ID. It must exist before SelectVCOverdueSumData runs and
            // is dropped with the same ID after the select.
            sumFac.CreateView(opts.ReportDate.AsAtDate,
                              opts.VCDiff.AgePeriods,
                              opts.ShowForeign,
                              homeCurID, userID);

            IBasicList list = sumFac.SelectVCOverdueSumData(
                -2,
                userID,
                opts.ReportSortFilter.GetSortCriteria(),
                opts.ReportSortFilter.GetFilterCriteria());

            sumFac.DropView(userID);
            return list;
        }

        protected override bool IncludeVendCustData(object data)
        {
            // On top of the base rule, a row whose TotalAmt is 0 is left out, even if it has other
            // non-zero values.
            return base.IncludeVendCustData(data) && (data as Sage.Simply.Domain.Entities.Reports.VCAgedSumRptData).TotalAmt != 0;
        }

        protected override RawData CreateRawData()
        {
            List<object> rds = new List<object>();
            IBasicList sumDatas = GetVendCustRptDatas();
            // RecCount is the count before filtering, so progress covers skipped rows as well as
            // kept ones.
            RecCount = sumDatas.Count;
            foreach (Sage.Simply.Domain.Entities.Reports.VCAgedSumRptData vcsum in sumDatas)
            {
                //progress first to stop function exiting from criteria check
                CalculateAndUpdateProgress();


                if (!IncludeVendCustData(vcsum)) continue;
                // ShowForeign is passed into each record along with the summary row.
                VCAgedOverdueSumRptRecord rd = new VCAgedOverdueSumRptRecord(vcsum, opts.ShowForeign);
                rds.Add(rd);
            }
            ListData da = new ListData(rds);
            return da;
        }

        /// <summary>
        /// Only sort ID -1, the default from VCOverdueSumSortFilter, is handled, and it sorts by
        /// VCName. Any other ID returns an empty list.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> list = new List<DataSort>(2);
            switch (sortID)
            {
                case -1:
                    list.Add(new DataSort(new PropertySort("VCName")));
                    break;
            }
            return list;
        }

        /// <summary>
        /// IDs 0 to 7 map to record properties. Any other ID returns null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tablecol = null;
            switch (col.ID)
            {
                case 0:
                    tablecol = ConvertToTextColumn(col, "VCName");
                    break;
                case 1:
                    tablecol = ConvertToTextColumn(col, "CurrencyCode");
                    break;
                case 2:
                    // The chained assignment keeps the column in a field so that CreateSummaryCols
                    // can total it later.
                    tablecol = m_totalCol = ConvertToCurrencyColumn(col, "TotalAmt", "-", opts.ShowForeign);
                    break;
                case 3:
                    tablecol = m_currentCol = ConvertToCurrencyColumn(col, "CurrentAmt", "-", opts.ShowForeign);
                    break;
                case 4:
                    tablecol = m_TotalOverdueCol = ConvertToCurrencyColumn(col, "TotalOverdueAmt", "-", opts.ShowForeign);
                    break;
                case 5:
                    tablecol = m_age1Col = ConvertToCurrencyColumn(col, "Age1Amt", "-", opts.ShowForeign);
                    break;
                case 6:
                    tablecol = m_age2Col = ConvertToCurrencyColumn(col, "Age2Amt", "-", opts.ShowForeign);
                    break;
                case 7:
                    tablecol = m_age3Col = ConvertToCurrencyColumn(col, "Age3Amt", "-", opts.ShowForeign);
                    break;
            }
            return tablecol;
        }

        protected override List<ColSummary> CreateSummaryCols(int currencyID)
        {
            List<ColSummary> summaryCols = new List<ColSummary>();
            // A currency ID of -1 gives plain sums over all rows. Any other value gives
            // SumByCurrency totals for that currency. In both cases the first argument matches the
            // column ID from CreateColumnForID.
            if (currencyID == -1)
            {
                summaryCols.Add(new SumSummary(2, m_totalCol));
                summaryCols.Add(new SumSummary(3, m_currentCol));
                summaryCols.Add(new SumSummary(4, m_TotalOverdueCol));
                summaryCols.Add(new SumSummary(5, m_age1Col));
                summaryCols.Add(new SumSummary(6, m_age2Col));
                summaryCols.Add(new SumSummary(7, m_age3Col));
            }
            else
            {
                summaryCols.Add(new SumByCurrency(2, m_totalCol, currencyID));
                summaryCols.Add(new SumByCurrency(3, m_currentCol, currencyID));
                summaryCols.Add(new SumByCurrency(4, m_TotalOverdueCol, currencyID));
                summaryCols.Add(new SumByCurrency(5, m_age1Col, currencyID));
                summaryCols.Add(new SumByCurrency(6, m_age2Col, currencyID));
                summaryCols.Add(new SumByCurrency(7, m_age3Col, currencyID));
            }
            return summaryCols;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Only clicks on a data row outside any group drill down: Group is -1, Row is not -1
            // and Data is present. Every other click returns null.
            if (e.Group == -1 && e.Row != -1 && e.Data != null)
            {
                VCAgedOverdueSumRptRecord rcd = (e.Data as VCAgedOverdueSumRptRecord);
                return opts.VCDiff.CreateDrillDownToDetailInfo(rcd.VCId);
            }

            return null;
        }        
        #endregion
    }
}

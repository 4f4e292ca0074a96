/*
 * Drill-down target from a summary row to the deduction and expense detail report. It keeps the
 * clicked item ID and switches the target options to detail. It then replaces the selection with
 * that single ID and copies the date range when the source options are of the same type.
 */
using System;

using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports;
using Simply.Domain.Reports.PayrollReports;
using Simply.Domain.Reports.PayrollReports.DeductionExpenseReport;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.DeductionExpenseReport
{
    [Serializable]
    public class DrillDownToDedExpDetail : DrillDownToDetail
    {
        /// <summary>
        /// Set only by the constructor and kept through serialization with the drill object.
        /// </summary>
        private int m_itemId;
        
        public DrillDownToDedExpDetail(int itemId)
        {
            this.m_itemId = itemId;
        }

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo,
                                                    ReportOptionsModel drillFrom)
        {
            DedExpReportOptionsModel opts = drillTo as DedExpReportOptionsModel;

            opts.IsSummary = false;
            // The selection is cleared first so the detail report shows only the clicked item.
            opts.DedExpCategory.SelectedItemIdList.Clear();
            opts.DedExpCategory.SelectedItemIdList.Add(m_itemId);

            // Dates are copied only from the same options type; otherwise the target keeps its own
            // range.
            if (drillFrom is DedExpReportOptionsModel)
            {
                DedExpReportOptionsModel fromOpts = drillFrom as DedExpReportOptionsModel;
                opts.DateRange.StartDate = fromOpts.DateRange.StartDate;
                opts.DateRange.EndDate = fromOpts.DateRange.EndDate;
            }
        }
    } // DrillDownToDedExpDetail
}

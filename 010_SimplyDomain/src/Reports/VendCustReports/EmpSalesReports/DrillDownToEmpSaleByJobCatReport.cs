/*
 * Drills from the sales-by-job-category report to its detail form for the one job category given
 * at construction, copying the parent report's date range.
 */
#region Using Directives
using Simply.Framework.Domain.Reports;
using System;
#endregion

using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// DrillDownToEmpSaleByJobCatReport
    /// </summary>
    [Serializable]
    public class DrillDownToEmpSaleByJobCatReport : DrillDownToDetail
    {
        #region Private Members
        private int m_jobCatId;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="jobCatId"></param>
        public DrillDownToEmpSaleByJobCatReport(int jobCatId)
        {
            m_jobCatId = jobCatId;
        }
        #endregion
        #region Register drilldown report option
        /// <summary>
        /// Overridden
        /// </summary>
        /// <param name="drillTo"></param>
        /// <param name="drillFrom"></param>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo,
            ReportOptionsModel drillFrom)
        {
            // Both option objects are cast with as, so any other options type yields null and the
            // accesses that follow throw.
            EmpSalesByJobCatReportOptions subReportOption = drillTo as EmpSalesByJobCatReportOptions;
            subReportOption.IsSummary = false;

            // Clearing first makes the detail select exactly the stored category, whatever the new
            // options held before.
            subReportOption.SelectJobCatCategory.SelectedItemIdList.Clear();
            subReportOption.SelectJobCatCategory.SelectedItemIdList.Add(m_jobCatId);

            EmpSalesByJobCatReportOptions mainReportOption = drillFrom as EmpSalesByJobCatReportOptions;
            // Start and end dates are copied one at a time into the detail's own range object.
            subReportOption.DateRange.StartDate = mainReportOption.DateRange.StartDate;
            subReportOption.DateRange.EndDate = mainReportOption.DateRange.EndDate;
        }
        #endregion

    }
}

/*
 * Holds the date range option for employee sales reports on top of the summary/detail options. The
 * range is created lazily on the first read of DateRange. InitAsDefaultTemplate applies the base
 * defaults first and then sets start and end dates, reading DateRange so the range exists before
 * its dates are set.
 */
namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    using Simply.Framework.Domain.Reports;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.Reports.TaxReports;

    /// <summary>
    /// contains the options that the user will select for the report
    /// </summary>
    public abstract class EmpSalesReportOptions : OptionsModelSummaryDetail
    {
        #region Fields
        private ReportDateRange m_dateRange;
        #endregion

        #region Constructor
        public EmpSalesReportOptions() { }
        #endregion
        #region Properties
        /// <summary>
        /// The dates that limit the data in the report
        /// </summary>
        public ReportDateRange DateRange
        {
            get
            {
                if (this.m_dateRange == null)
                    InitDateRange();
                return this.m_dateRange;
            }
        }
        #endregion
        #region Methods
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            ReportMiscUtil.ITRptInitializeStartEndDates(this.DateRange);
        }
        /// <summary>
        /// The range is created with this options object as its owner and then given its initial
        /// settings.
        /// </summary>
        private void InitDateRange()
        {
            this.m_dateRange = new ReportDateRange(this);
            ReportMiscUtil.ITRptInitializeDateRange(this.m_dateRange);
        }
        #endregion
    }
}

using System.Text;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport
{
    public class SalesReceiptsOptionsModel : ReportOptionsModel
    {
        ReportDateRange m_dateRange = null;

        /// <summary>
        /// Created lazily on first access, so InitAsDefaultTemplate and the builder always get a
        /// usable range.
        /// </summary>
        public ReportDateRange DateRange
        {
            get
            {
                if (m_dateRange == null)
                    InitDateRange();
                return m_dateRange;
            }
        }

        /// <summary>
        /// Gets a user consumable report title. While many reports can have a header containing the 
        /// report title, this is provided to title a settings panel that configures
        /// the report.
        /// </summary>
        /// <value>The report title.</value>
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("NET_ReportType","SALESRECEIPTSREP" ); }
        } 

        protected override int CreateReportTypeID()
        {
            // This id must match the one passed in SalesReceiptsReportInfo's constructor.
            return 447;
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // Going through DateRange forces it to be created before the start and end dates are
            // set.
            ReportMiscUtil.ITRptInitializeStartEndDates(DateRange);
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new SalesReceiptsReportInfo(this);
        }

        private void InitDateRange()
        {
            m_dateRange = new ReportDateRange(this);
            ReportMiscUtil.ITRptInitializeDateRange(m_dateRange);
        }
    }
}

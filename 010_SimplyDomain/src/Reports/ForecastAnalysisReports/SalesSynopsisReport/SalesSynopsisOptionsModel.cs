/*
 * Holds the options for the sales synopsis report: a date range that is created on first use, the
 * localized title, report type 380 and the report info that goes with these options.
 * InitAsDefaultTemplate runs the base template setup first and then sets the start and end dates
 * of that range.
 */
using System.Text;


using Sage.Simply.Domain.Entities;

using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport
{
    using DateRange = Simply.Framework.Domain.Reports.ReportDateRange;

    public class SalesSynopsisOptionsModel : ReportOptionsModel 
    {
        private DateRange m_dateRange = null;

        public DateRange DateRange
        {
            get
            {
                // The range is built on the first read of DateRange, so code that reads this
                // property never gets null.
                if (m_dateRange == null) {
                    InitDateRange();
                }
                return m_dateRange;
            }
        }

        public override string ReportOptionsTitle {
            get {
                return SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSISREP");
            }
        }

        protected override int CreateReportTypeID()
        {
            // Must stay equal to the type ID that SalesSynopsisReportInfo passes to its base
            // constructor.
            return 380;
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // Reading DateRange here creates the range first if it does not exist yet.
            ReportMiscUtil.ITRptInitializeStartEndDates(DateRange);
        }

        protected override ReportInfo CreateDefaultReportInfo() {
            return new SalesSynopsisReportInfo(this);
        }

        private void InitDateRange()
        {
            m_dateRange = new DateRange(this);
            ReportMiscUtil.ITRptInitializeDateRange(m_dateRange);
        }

    }
}

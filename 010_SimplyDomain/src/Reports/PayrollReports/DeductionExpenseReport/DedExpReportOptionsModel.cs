/*
 * Holds the options for the deduction and expense report: the selected remittance items, a date
 * range, and which report descriptor to build. The category is created with the model, while the
 * date range is made on first use. The default template selects every item and covers the fiscal
 * start through the session date. The summary and detail descriptors pair each builder with its
 * own column set and report type ID.
 */
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.PayrollReports;
using Simply.Domain.Reports.PayrollReports.DeductionExpenseReport;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.DeductionExpenseReport
{
    public class DedExpReportOptionsModel : OptionsModelSummaryDetail
    {
        /// <summary>
        /// Stays null until DateRange is first read; it is then created as an EmployeeDateRange
        /// bound to this model.
        /// </summary>
        private ReportDateRange m_dateRange;
        private DedExpCategory m_dedExpCategory;

        public DedExpReportOptionsModel()
        {
            // Created here rather than lazily, because EnableOKButton and InitAsDefaultTemplate
            // read it directly. The 0 is its include-inactive check ID.
            m_dedExpCategory = new DedExpCategory(this, 0);
        }

        public override bool EnableOKButton
        {
            // OK stays disabled while no item is selected, so a report is not started on an empty
            // selection.
            get { return m_dedExpCategory.SelectedItemIdList.Count > 0; }
        }

        public ReportDateRange DateRange
        {
            get
            {
                if (m_dateRange == null)
                    InitDateRange();
                return m_dateRange;
            }
        }

        public DedExpCategory DedExpCategory
        {
            get { return m_dedExpCategory; }
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString(SimplyLanguage.CDMENREP, "DEDEXP_RPTNAME"); }
        }

        /// <summary>
        /// Initialize selects every item. Reading DateRange here creates the range if needed, and
        /// then the dates are set from fiscal start to the session date.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            m_dedExpCategory.Initialize();

            DateRange.StartDate = Company.Instance.FiscalStart;
            DateRange.EndDate = CompShared.Instance.SessionDate;
        }

        protected override int CreateReportTypeID()
        {
            // Returns the summary ID even though the detail descriptor below uses ID_DEDEXPDET.
            return (int)ReportTypeID.FileSpecReportTypes.ID_DEDEXP;
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new ReportInfoConcreteGeneric<DedExpSumReportBuilder, DedExpSumReportColumns>(
                this, "Expfiles", "DEDEXPSUM_FILE", SimplyLanguage.CDMENREP, "DEDEXP_SUMMARY", (int)ReportTypeID.FileSpecReportTypes.ID_DEDEXP);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return new ReportInfoConcreteGeneric<DedExpDetReportBuilder, DedExpDetReportColumns>(
                this, "Expfiles", "DEDEXPDET_FILE", SimplyLanguage.CDMENREP, "DEDEXP_DETAIL", (int)ReportTypeID.FileSpecReportTypes.ID_DEDEXPDET);
        }

        /// <summary>
        /// Called only from the DateRange getter while m_dateRange is null.
        /// </summary>
        private void InitDateRange()
        {
            m_dateRange = new EmployeeDateRange(this);
        }
    }
}

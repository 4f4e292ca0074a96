/*
 * Options for the payroll remittance report. It owns a payroll authority selection and a fiscal
 * date range, both built around this model. OK is enabled only while at least one authority is
 * selected. The model offers a summary report (id 360) and a detail report (id 361), each pairing
 * a builder with a column set and resource keys for file name and title.
 */
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    public class RemittanceReportOptionsModel : OptionsModelSummaryDetail
    {
        RemittanceReportFiscalDateRange m_dateRange;
        PayrollAuthorityCategory m_payrollAuthCategory;

        public RemittanceReportOptionsModel()
        {
            // The 1 becomes the base category's includeInactiveChkID.
            m_payrollAuthCategory = new PayrollAuthorityCategory(this, 1);
            m_dateRange = new RemittanceReportFiscalDateRange(this);
        }
        public override bool EnableOKButton
        {
            get { return PayrollAuthorityCategory.SelectedItemIdList.Count > 0; }
        }
        public ReportDateRange DateRange
        {
            get { return m_dateRange; }
        }
        public PayrollAuthorityCategory PayrollAuthorityCategory
        {
            get { return m_payrollAuthCategory; }
        }
        public bool IsThisYear
        {
            // The cast always succeeds because m_dateRange is created as a
            // RemittanceReportFiscalDateRange.
            get { return (DateRange as RemittanceReportFiscalDateRange).IsThisYear; }
            set { (DateRange as RemittanceReportFiscalDateRange).IsThisYear = value; }
        }
        public bool CanSelectLastYear
        {
            get { return CompOther.Instance.HaveLYCalendar; }
        }
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_RPTNAME"); }
        }
        /// <summary>
        /// Base defaults run first, then landscape is set, then the authority selection and date
        /// range are reset.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            base.SetLandScapeAsDefault();
            PayrollAuthorityCategory.Initialize();
            DateRange.InitAsDefaultTemplate();
        }

        /// <summary>
        /// Matches the id given to the summary report info below; the detail report uses 361.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 360;
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            // The string pairs are resource group and key, first for the file name and then for
            // the title.
            return new ReportInfoConcreteGeneric<RemittanceSummaryReportBuilder, RemittanceSummaryReportColumns>(
                this, "Expfiles", "REMITSUM_FILE", "Cdmenrep", "REMIT_SUMMARY", 360);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return new ReportInfoConcreteGeneric<RemittanceDetailReportBuilder, RemittanceDetailReportColumns>(
                this, "Expfiles", "REMITDET_FILE", "Cdmenrep", "REMIT_DETAIL", 361);
        }
    }
}

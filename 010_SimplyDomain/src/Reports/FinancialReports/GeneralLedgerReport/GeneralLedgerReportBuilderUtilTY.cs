namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    using Simply.Domain.Reports.Support;
    using Sage.Simply.Domain.Entities.Reports;
	using Sage.Simply.DataAccess.Support;

    /// <summary>
    /// This class contains methods targeted to using tables for the current year
    /// </summary>
    public class GeneralLedgerReportBuilderUtilTY : GeneralLedgerReportBuilderUtil
    {
        /// <summary>
        /// Constructor, set what Utility classes should be used
        /// </summary>
        public GeneralLedgerReportBuilderUtilTY()
            : base()
        {
            // Report history set 1000 is used for current-year data.
            m_fiscYrUtil = new JourEntryFiscYrUtilTY();
			m_rptHistUtil = ReportHistoryUtil.CreateInstance(1000);
        }
    }
}

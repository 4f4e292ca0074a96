using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
{
    /// <summary>
    /// The report's filter options (ReportOptionsSDK.FilterReport), wrapping its ReportFilterModel.
    /// </summary>
    public class FilterReportSDK
    {
        private ReportFilterModel m_model;

        public FilterReportSDK(ReportFilterModel model)
        {
            m_model = model;
        }
    }
}

/*
 * Runs a report in two steps. DoReport creates and keeps the subclass's options object, and
 * ClickOKWithOptions builds the report from those options and returns a viewer over the result.
 * DoReport must come first, because ClickOKWithOptions reads the stored options.
 */
using Simply.Domain.Reports;
using Sage.Simply.Domain;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
{
    public abstract class ReportSDK
    {
        Simply.Framework.Domain.Reports.Report m_report;
        ReportOptionsSDK m_options;
        ReportBuilder m_builder;
        ReportViewerSDK m_reportViewer;
        

        public ReportOptionsSDK DoReport()
        {
            m_options = this.CreateReportOptionsSDK();
            return m_options;
        }

        protected abstract ReportOptionsSDK CreateReportOptionsSDK();

        
        public ReportViewerSDK ClickOKWithOptions()
        {
            // Returns null without building a viewer when OK is disabled, when the options' OK
            // click reports failure, or when BuildReport returns false.
            if (!m_options.ReportOptions.EnableOKButton)
            {
                return null;
            }
            if (!m_options.ClickOKButton())
                return null;
            m_report = new Simply.Framework.Domain.Reports.Report(m_options.ReportOptions);
            m_builder = m_options.ReportOptions.CreateReportBuilder();
            if (m_builder.BuildReport(m_report, null))
            {
                m_reportViewer = new ReportViewerSDK(m_builder);
                return m_reportViewer;
            }
            return null;
        }

    
    }
}

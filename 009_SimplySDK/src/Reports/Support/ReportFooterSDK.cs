/*
 * Exposes a ReportFooterModel's page and report footer flags and texts. The Display properties map
 * directly to the model's UseCustom flags, and the text properties pass through unchanged. The
 * clear methods empty a footer's text without touching its flag.
 */
namespace SimplySDK.Reports.Support
{
    using Simply.Domain;
    using Simply.Domain.General;
    using Simply.Domain.Reports;
    using Simply.Framework.Domain.Reports.CustomizeOptions;
    using Simply.Framework.Domain.Reports;


    public class ReportFooterSDK
    {
        ReportFooterModel m_model;

        public ReportFooterSDK(ReportFooterModel model)
        {
            m_model = model;
        }

        /// <summary>
        /// Turning this off changes only UseCustomPageFooter. The PageFooter text is kept.
        /// </summary>
        public bool DisplayPageFooter
        {
            get
            {
                return m_model.UseCustomPageFooter;
            }
            set
            {
                m_model.UseCustomPageFooter = value;
            }
        }

        public bool DisplayReportFooter
        {
            get
            {
                return m_model.UseCustomReportFooter;
            }
            set
            {
                m_model.UseCustomReportFooter = value;
            }
        }

        public string PageFooter
        {
            get
            {
                return m_model.PageFooter;
            }
            set
            {
                m_model.PageFooter = value;
            }
        }

        public string ReportFooter
        {
            get
            {
                return m_model.ReportFooter;
            }
            set
            {
                m_model.ReportFooter = value;
            }
        }

        /// <summary>
        /// Sets the text to "" rather than null and leaves DisplayPageFooter as it was.
        /// </summary>
        public void ClickClearButtonPageFooter()
        {
            m_model.PageFooter = "";
        }  

        /// <summary>
        /// Same as the page footer clear, applied to ReportFooter only.
        /// </summary>
        public void ClickClearButtonReportFooter()
        {
            m_model.ReportFooter = "";
        }   
    }
}

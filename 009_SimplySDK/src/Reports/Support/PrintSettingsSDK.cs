using Simply.Framework.Domain.Reports.CustomizeOptions;

namespace SimplySDK.Reports.Support
{
    /// <summary>
    /// The report's print settings (ReportOptionsSDK.PrintSettings), wrapping its
    /// ReportPrintSettingsModel.
    /// </summary>
    public class PrintSettingsSDK
    {
        private ReportPrintSettingsModel m_model;

        public PrintSettingsSDK(ReportPrintSettingsModel model)
        {
            m_model = model;
        }
    }
}

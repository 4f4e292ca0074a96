/*
 * Serves as the common base for the summary and detail pending-orders report infos. It passes all
 * constructor arguments unchanged to ReportInfoConcrete. It gives both subclasses typed access to
 * the party-specific diff held in the report options.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public abstract class PendOrdersByVCReportInfo : ReportInfoConcrete
    {
        public PendOrdersByVCReportInfo()
        {
        }

        public PendOrdersByVCReportInfo(PendOrdersByVCReportOptions option,
                                                                   string exportNameFile,
                                                                   string exportNameID,
                                                                   string reportTitleFile,
                                                                   string reportTitleID,
                                                                   int reportID)
            : base(option,
                   exportNameFile,
                   exportNameID,
                   reportTitleFile,
                   reportTitleID,
                   reportID)
        {
        }

        /// <summary>
        /// This is read from the current options on every access. The cast throws
        /// InvalidCastException if OptionsModel is not a PendOrdersByVCReportOptions.
        /// </summary>
        protected PendOrdersByVCReportDiff VCDiff
        {
            get { return ((PendOrdersByVCReportOptions)this.OptionsModel).VCDiff; }
        }
    }
}

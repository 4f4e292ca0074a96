/*
 * Exposes the forecast report's as-at date by reading and writing it directly in the options'
 * Date3 slot.
 */
using System;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

using Sage.Simply.Common;

using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportAsAtDate : ReportAsAtDate
    {
        public ForecastReportAsAtDate(ReportOptionsModel option)
            : base(option)
        {
        }

        public override DateTime? AsAtDate
        {
            get
            {
                // No conversion or validation is applied, so a null date passes straight through.
                return OptionData.Date3;
            }
            set
            {
                OptionData.Date3 = value;
            }
        }
    }
}

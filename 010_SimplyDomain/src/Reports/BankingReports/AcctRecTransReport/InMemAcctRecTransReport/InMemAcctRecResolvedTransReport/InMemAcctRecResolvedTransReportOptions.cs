/*
 * Holds the options for the resolved-transactions report. The nullable start date is kept in its
 * own field, while the end date is stored in the inherited AsAtDate, so setting either EndDate or
 * AsAtDate changes both. These options also create the resolved report info as their default info.
 */
using System;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport.InMemAcctRecResolvedTransReport
{
    public class InMemAcctRecResolvedTransReportOptions: InMemAcctRecTransReportOptions
    {
        private DateTime? m_startDate;
        public DateTime? StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }
        public DateTime? EndDate
        {
            get { return AsAtDate; }
            set { AsAtDate = value; }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString(eStrFileHandles.Brec, eStrKeyId.BRRESOLVTRANSRPT);
            }
        }

        /// <summary>
        /// Passes itself in, so the info object and its builder read these options, including the
        /// date range, through OptionsModel.
        /// </summary>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new InMemAcctRecResolvedTransReportInfo(this);
        } // CreateDefaultReportInfo
    }
}

/*
 * Defines the column layout of the forecast report: two fixed columns, account description and
 * balance, followed by one balance column per reported period. InitDefault sets up the fixed pair,
 * then AddDynamicColumns walks the options' PeriodsToReport and labels each period column with a
 * start-to-end date range from GetDateString. Column widths come from the overridable width
 * properties, so a subclass can change them without touching the layout code.
 */
using System;
using System.Text;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportColumns : FinancialStateReportColumnsBase
    {
        /// <summary>
        /// Matches the two columns added in InitDefault, account and balance.
        /// </summary>
        public override int NumberOfStaticColumns
        {
            get { return 2; }
        }

        public override void InitDefault()
        {
            string rptColAccDesc = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
            string rptColBal = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_FS_BALANCE");

            AllColumns.Add(new SimplyReportColumn((int)ASTATE_COLUMN_INDEX.ACCOUNT, CurrentColumnOrder, AccountColWidth, rptColAccDesc, AccountColumnHeaderName, TextAlign, TextAlign));
            AllColumns.Add(new SimplyReportColumn((int)ASTATE_COLUMN_INDEX.BALANCE, CurrentColumnOrder, BalanceColWidth, rptColBal, "", NumberAlign, NumberAlign));
            // Left and right headers are blanked; period columns are labelled through
            // BalanceColumnHeaderName instead.
            LeftBalanceColumnHeaderName = string.Empty;
            RightBalanceColumnHeaderName = string.Empty;
        }

        public override void AddDynamicColumns(Framework.Domain.Reports.ReportOptionsModel options)
        {
            ForecastReportOptionsModel opts = options as ForecastReportOptionsModel;

            BasicList<DateTime?> PeriodsToReport = opts.PeriodsToReport;


            for (int i = 0; i < PeriodsToReport.Count; i++)
            {
                // The header is set for period i before CreateBalanceColumns(i, false) runs, so
                // the header in place when that period's columns are made is that period's own
                // date range.
                BalanceColumnHeaderName = GetDateString(opts, i);

                CreateBalanceColumns(i, false);
            }
        }

        protected readonly int FORECASTACCOUNTWIDTH = 52;
        protected readonly int FORECASTBALANCEWIDTH = 33;

        protected virtual int AccountColWidth
        {
            get { return FORECASTACCOUNTWIDTH; }
        }

        protected override int BalanceColWidth
        {
            get { return FORECASTBALANCEWIDTH; }
        }

        /// <summary>
        /// Builds the label from the period's start date and the end date that
        /// GetEndDateFromStartDate derives from it, both formatted by DateFormatReport and joined
        /// by the localized MISCTO word; an options object that is not a ForecastReportOptionsModel
        /// gives an empty label.
        /// </summary>
        protected virtual string GetDateString(ReportOptionsModel options, int periodIndex)
        {
            ForecastReportOptionsModel opts = options as ForecastReportOptionsModel;
            if (opts == null) return string.Empty;

            DateTime? startDt = opts.PeriodsToReport[periodIndex];
            DateTime? endDt = opts.GetEndDateFromStartDate(startDt, true);
         	
            DateFormat dateFormat = new DateFormatReport();

            string dateString = string.Format("{0} {1} {2}",
                dateFormat.FormatDate(new DateTime?(startDt.Value)), SimplyLanguage.Instance.GetString("Misc", "MISCTO"), dateFormat.FormatDate(new DateTime?(endDt.Value)));

            return dateString;
        }

        public override object Clone()
        {
            // The clone is a new ForecastReportColumns filled from this instance through CopyTo.
            ForecastReportColumns clonedColumn = new ForecastReportColumns();
            CopyTo(clonedColumn);
            return clonedColumn;
        }
    }
}

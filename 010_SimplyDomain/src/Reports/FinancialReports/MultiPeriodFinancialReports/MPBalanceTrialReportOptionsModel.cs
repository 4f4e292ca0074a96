/*
 * Holds the period-date logic shared by the multi-period balance sheet and trial balance options.
 * Periods are month-end dates spaced ReportPeriod + 1 months apart. FillDatesList turns the start
 * and end dates into the PeriodsToReport list. AreDatesInReportDateRange tells the report builder
 * whether that spacing lands exactly on the end date; when it does not, the user is asked whether
 * to set IncludeLastPeriod.
 */
using System;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    /// <summary>
    /// Report options model for the "Balance Sheet" and "Trial Balance" reports.
    /// (They have the same report option page)
    /// </summary>
    public abstract class MPBalanceTrialReportOptionsModel : MPFinancialStmtReportOptions
    {
        #region Constructors
        public MPBalanceTrialReportOptionsModel() : base() { }
        #endregion

        #region Methods
        /// <summary>
        /// Walks month ends forward from the start until it reaches or passes the end. Example with
        /// a three-month step: start Jan 15 and end Oct 31 give Jan 31, Apr 30, Jul 31 and Oct 31,
        /// so the result is true. With end Dec 31 the walk overshoots to Jan 31 of the next year,
        /// so the result is false.
        /// </summary>
        public override bool AreDatesInReportDateRange()
        {
            DateTime? start = StartDate;
            DateTime? end = EndDate;
            DateTime? periodEndDate = SimplyBaseDate.SetEndOfMonth(start);

            while (SimplyBaseDate.IsLesserThan(periodEndDate, end))
            {
                periodEndDate = SimplyBaseDate.ChangeMonths(true, periodEndDate, base.ReportPeriod + 1);
                // Re-snapping keeps every step on a month end even when the stepped date falls
                // short of it.
                periodEndDate = SimplyBaseDate.SetEndOfMonth(periodEndDate);
            }

            return SimplyBaseDate.IsEqualTo(periodEndDate, end);
        }

        protected override void FillDatesList(BasicList<DateTime?> dates, DateTime? startDate, DateTime? endDate)
        {
            //We fill the list of periodsToReport before assigning the dates with the
            //"FillDatesList" Method. As this method is used several time when changing
            //the ReportOn combobox, we reinitiate this collection beforehand.
            dates.Clear();
            DateTime? date = null;
            // This branch walks forward from the month end of startDate, so dates are added in
            // ascending order. The other branch walks backward from endDate.
            if (PeriodOrder == MPFinancialStmtReportOptions.PeriodOrderEnum.LatestToEarliest)
            {
                date = SimplyBaseDate.SetEndOfMonth(startDate);
                while (SimplyBaseDate.IsLesserThan(date, endDate))
                {
                    dates.Add(date);
                    date = SimplyBaseDate.ChangeMonths(true, date, base.ReportPeriod + 1);
                    date = SimplyBaseDate.SetEndOfMonth(date);
                }
                // endDate closes the list when the steps land on it exactly, or when the user
                // chose to keep a shorter final period.
                if (IncludeLastPeriod || SimplyBaseDate.IsEqualTo(date, endDate))
                {
                    dates.Add(endDate);
                }
            }
            else
            {
                // Snapped first so that both the loop test and the closing equality test compare
                // month ends.
                startDate = SimplyBaseDate.SetEndOfMonth(startDate);
                date = endDate;
                while (SimplyBaseDate.IsGreaterThan(date, startDate))
                {
                    dates.Add(date);
                    date = SimplyBaseDate.ChangeMonths(false, date, base.ReportPeriod + 1);
                    date = SimplyBaseDate.SetEndOfMonth(date);
                }
                // The month-end start is added only on an exact landing or when a shorter first
                // period was accepted.
                if (IncludeLastPeriod || SimplyBaseDate.IsEqualTo(date, startDate))
                {
                    dates.Add(startDate);
                }
            }
        }
        #endregion
    }

}

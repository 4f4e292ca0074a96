/*
 * Holds the month-and-year start and end of the forecast report's date range and keeps the start
 * no later than the end. Each setter does nothing when the value is unchanged. Otherwise it raises
 * PrePropertySet, builds a date from the new and current parts, stores it in StartDateUI or
 * EndDateUI with MinDate and MaxDate, and may pull the opposite bound to the same month.
 * PostPropertySet runs in a finally block, so it fires even when building the date throws. The
 * m_IsUpdating flag stops the opposite bound's setter from adjusting back while a correction is in
 * progress.
 */
using System;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

using Sage.Simply.Common;

using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastMonthYearRangeModel :  MonthYearRangeModel
    {
        /// <summary>
        /// This is true only while one of the Update methods is copying year and month to the other
        /// bound.
        /// </summary>
        private bool m_IsUpdating;

        public ForecastMonthYearRangeModel(ReportOptionsModel option)
            : base(option)
        {
            m_IsUpdating = false;
        }

        public override int StartMonth
        {
            get { return base.StartMonth; }
            set
            {
                // Skipping unchanged values avoids raising property notifications and avoids
                // re-entering the range check.
                if (this.StartMonth != value)
                {
                    PrePropertySet("StartMonth", this.StartMonth, value);
                    try
                    {
                        // The DateTime constructor throws ArgumentOutOfRangeException for a month
                        // outside 1 to 12. The exception propagates after PostPropertySet runs in
                        // the finally block.
                        DateTime? newValue = new DateTime(this.StartYear, value, 1);
                        StartDateUI = new SimplyDate(newValue, MinDate, MaxDate);
                        UpdateEndDateAfterStartDateChange();
                    }
                    finally
                    {
                        PostPropertySet("StartMonth", value);
                    }
                }
            }
        }

        public override int StartYear
        {
            get { return base.StartYear; }
            set
            {
                if (this.StartYear != value)
                {
                    PrePropertySet("StartYear", this.StartYear, value);
                    try
                    {
                        DateTime? newValue = new DateTime(value, this.StartMonth, 1);
                        StartDateUI = new SimplyDate(newValue, MinDate, MaxDate);
                        UpdateEndDateAfterStartDateChange();
                    }
                    finally
                    {
                        PostPropertySet("StartYear", value);
                    }
                }
            }
        }

        public override int EndMonth
        {
            get { return base.EndMonth; }
            set
            {
                if (this.EndMonth != value)
                {
                    PrePropertySet("EndMonth", this.EndMonth, value);
                    try
                    {
                        DateTime? newValue = new DateTime(this.EndYear, value, 1);
                        // The end date is built on the first of the month and then passed through
                        // SetEndOfMonth, while start dates keep day 1.
                        newValue = SimplyBaseDate.SetEndOfMonth(newValue);
                        EndDateUI = new SimplyDate(newValue, MinDate, MaxDate);
                        UpdateStartDateAfterEndDateChange();
                    }
                    finally
                    {
                        PostPropertySet("EndMonth", value);
                    }
                }
            }
        }

        public override int EndYear
        {
            get { return base.EndYear; }
            set
            {
                if (this.EndYear != value)
                {
                    PrePropertySet("EndYear", this.EndYear, value);
                    try
                    {
                        DateTime? newValue = new DateTime(value, this.EndMonth, 1);
                        newValue = SimplyBaseDate.SetEndOfMonth(newValue);
                        EndDateUI = new SimplyDate(newValue, MinDate, MaxDate);
                        UpdateStartDateAfterEndDateChange();
                    }
                    finally
                    {
                        PostPropertySet("EndYear", value);
                    }
                }
            }
        }

        /// <summary>
        /// This model reports false here. The setters also pull the opposite bound along whenever
        /// the start would pass the end.
        /// </summary>
        protected override bool AllowBiggerStartDate
        {
            get { return false; }
        }


        /// <summary>
        /// Example: end is Jan 2024 and start is set to Mar 2024, so start is later. EndYear is
        /// then set to 2024, which is unchanged and skipped, and EndMonth is set to 3, giving
        /// Mar–Mar. The year is copied before the month so that each setter builds its date from
        /// the already-updated part.
        /// </summary>
        private void UpdateEndDateAfterStartDateChange()
        {
            DateTime? startDate = new DateTime(StartYear, StartMonth, 1);
            DateTime? endDate = new DateTime(EndYear, EndMonth, 1);
            endDate = SimplyBaseDate.SetEndOfMonth(endDate);
            // When EndYear or EndMonth is assigned below, its setter calls
            // UpdateStartDateAfterEndDateChange. That call returns at once because the flag is
            // set, which prevents mutual recursion.
            if(!m_IsUpdating && SimplyBaseDate.IsGreaterThan(startDate, endDate))
            {
                m_IsUpdating = true;
                EndYear = StartYear;
                EndMonth = StartMonth;
                m_IsUpdating = false;
            }
        }

        /// <summary>
        /// This mirrors the start-side check. When the end is moved before the start, the start is
        /// pulled to the end's year and month.
        /// </summary>
        private void UpdateStartDateAfterEndDateChange()
        {
            DateTime? startDate = new DateTime(StartYear, StartMonth, 1);
            DateTime? endDate = new DateTime(EndYear, EndMonth, 1);
            endDate = SimplyBaseDate.SetEndOfMonth(endDate);
            if (!m_IsUpdating && SimplyBaseDate.IsGreaterThan(startDate, endDate))
            {
                m_IsUpdating = true;
                StartYear = EndYear;
                StartMonth = EndMonth;
                m_IsUpdating = false;
            }
        }
    }
}

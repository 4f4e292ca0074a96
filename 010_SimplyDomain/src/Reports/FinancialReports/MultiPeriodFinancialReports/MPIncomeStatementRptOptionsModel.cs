/*
 * Options model for the multi-period income statement. Each reported period spans IncomePeriod + 1
 * months, and successive periods are ReportPeriod + 1 months apart. FillDatesList builds
 * PeriodsToReport as start dates or end dates depending on PeriodOrder. The two Get helpers derive
 * a period's other end from the stored date; the builder and the headers pass checkRange true so
 * periods are clipped to StartDate and EndDate. ValidateOptions keeps a period no longer than the
 * spacing, and AreDatesInReportDateRange reports whether the last period fits.
 */
using ReportID = Sage.Simply.DataTypes.ReportID;
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPIncomeStatementRptOptionsModel : MPFinancialStmtReportOptions
    {
        #region Constructors

        public MPIncomeStatementRptOptionsModel() : base() { }

        #endregion
        #region Properties
        /// <summary>
        /// Stored in the shared ReportOptions slot ComboBox1 as a zero-based index, so 0 means a
        /// one-month period (see CreateIncomePeriodCollection).
        /// </summary>
        public int IncomePeriod
        {
            get { return ReportOptions.ComboBox1; }
            set
            {
                // Assigning the current value does nothing and raises no change notifications.
                if (IncomePeriod != value)
                {
                    PrePropertySet("IncomePeriod", IncomePeriod, value);
                    try
                    {
                        ReportOptions.ComboBox1 = value;
                    }
                    finally
                    {
                        // Runs even when the assignment throws, so the pre-set and post-set
                        // notifications stay paired.
                        PostPropertySet("IncomePeriod", value);
                    }
                }
            }
        }
        public override String ReportOptionsTitle
        {
            get
            {
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHMPINCOMESTMT");
                }
                return SimplyLanguage.Instance.GetString("Trial", "MPINCOMESTMT");
            }
        }

        #endregion
        #region Methods

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new MPIncomeStatementRptInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return (int)ReportID.MP_IncomeStatement;
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // The default template uses a one-month period.
            IncomePeriod = 0;
        }

        public virtual ListItemCollection CreateIncomePeriodCollection()
        {
            ListItemCollection list = new ListItemCollection();
            //Noting to do with simplyLanguage since it is just number we display.
            for (int i = 1; i <= 12; ++i)
            {
                // Shows 1 to 12 while storing 0 to 11, which matches the + 1 applied in
                // GetEndDateFromStartDate.
                list.AddOneDataLine(i.ToString(), i - 1);
            }
            return list;
        }

        public override bool ValidateOptions()
        {
            if (!base.ValidateOptions()) 
                return false;

            // Both are compared as stored indexes. A period longer than the spacing between period
            // starts would overlap the next one, so the user is stopped.
            if (IncomePeriod > ReportPeriod)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_MPINCPRDLARGER, "Alert", "ALRT_MPINCPRDLARGER"));
                return false;
            }
            return true;
        }


        /// <summary>
        /// Walks period starts forward from StartDate and keeps the unclamped end of the last
        /// period begun before EndDate. Example with both indexes at 2 and a range of Jan 1 to Dec
        /// 31: periods end Mar 31, Jun 30, Sep 30 and Dec 31, so the result is true. With EndDate
        /// Nov 30 the last period ends Dec 31, so the result is false. If StartDate is not before
        /// EndDate the loop is skipped and the result is true.
        /// </summary>
        public override bool AreDatesInReportDateRange()
        {
            DateTime? start = StartDate;
            DateTime? end = EndDate;
            DateTime? periodStartDate = start;
            DateTime? periodEndDate = start;

            while (SimplyBaseDate.IsLesserThan(periodStartDate, end))
            {
                periodEndDate = GetEndDateFromStartDate(periodStartDate, false);
                periodStartDate = SimplyBaseDate.ChangeMonths(true, periodStartDate, base.ReportPeriod + 1);
            }

            return SimplyBaseDate.IsLesserEqualTo(periodEndDate, end);
        }

        public DateTime? GetStartDateFromEndDate(DateTime? endDate, bool checkRange)
        {
            // Example: end Jun 30 with IncomePeriod 2 goes back to Apr 30 and then to Apr 1,
            // giving the three months Apr to Jun.
            DateTime? startDate = SimplyBaseDate.ChangeMonths(false, endDate, IncomePeriod);
            startDate = SimplyBaseDate.SetDay(startDate, 1);
            // Clamping keeps the first period from starting before the report range. FillDatesList
            // passes false here so that it can detect the overflow.
            if (checkRange && SimplyBaseDate.IsLesserThan(startDate, StartDate))
            {
                startDate = StartDate;
            }
            return startDate;
        }
        public DateTime? GetEndDateFromStartDate(DateTime? startDate, bool checkRange)
        {
            // Example: start Apr 1 with IncomePeriod 2 moves to Jul 1, and subtracting one day
            // gives Jun 30.
            DateTime? endDate = SimplyBaseDate.ChangeMonths(true, startDate, IncomePeriod+1);
            endDate = endDate.Value.AddDays(-1);
            // Clamping keeps the last period inside the report range. Callers that test for
            // overflow pass false.
            if (checkRange && SimplyBaseDate.IsGreaterThan(endDate, EndDate))
            {
                endDate = EndDate;
            }
            return endDate;
        }
        protected override void FillDatesList(BasicList<DateTime?> dates, DateTime? startDate, DateTime? endDate)
        {
            //We fill the list of periodsToReport before assigning the dates with the
            //"FillDatesList" Method. As this method is used several time when changing
            //the ReportOn combobox, I reinitiate this collection beforehand.
            dates.Clear();
            DateTime? periodEndDate = null;
            DateTime? periodStartDate = null;
            if (PeriodOrder == MPFinancialStmtReportOptions.PeriodOrderEnum.LatestToEarliest)
            {
                periodStartDate = startDate;
                periodEndDate = startDate;
                while (SimplyBaseDate.IsLesserThan(periodStartDate, endDate))
                {
                    periodEndDate = GetEndDateFromStartDate(periodStartDate, false);
                    // A start is kept only if its full period ends by endDate, unless the user
                    // chose to include a truncated final period.
                    if (IncludeLastPeriod || SimplyBaseDate.IsLesserEqualTo(periodEndDate, endDate))
                    {
                        dates.Add(periodStartDate);
                    }
                    // Period starts advance by the spacing, not by the period length, so there are
                    // gaps between periods when IncomePeriod is smaller than ReportPeriod.
                    periodStartDate = SimplyBaseDate.ChangeMonths(true, periodStartDate, base.ReportPeriod + 1);
                }
            }
            else
            {
                periodEndDate = endDate;
                periodStartDate = endDate;
                while (SimplyBaseDate.IsGreaterThan(periodEndDate, startDate))
                {
                    periodStartDate = GetStartDateFromEndDate(periodEndDate, false);
                    // An end is kept only if its full period starts on or after startDate, unless
                    // a truncated earliest period was accepted.
                    if (IncludeLastPeriod || SimplyBaseDate.IsGreaterEqualTo(periodStartDate, startDate))
                    {
                        dates.Add(periodEndDate);
                    }
                    // Each step re-snaps to month end, so a day such as the 30th does not leave
                    // the last day of longer months out.
                    periodEndDate = SimplyBaseDate.SetEndOfMonth(SimplyBaseDate.ChangeMonths(false, periodEndDate, base.ReportPeriod + 1));
                }
            }
        }  
        #endregion
    }
}

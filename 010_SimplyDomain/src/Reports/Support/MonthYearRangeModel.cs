/*
 * A month-and-year date range for the multi-period options. The minimum limit is moved to day 1
 * and the maximum to the end of its month. The start month and year setters build day-1 dates and
 * the end setters build month-end dates, each as a SimplyDate with the range's limits. After each
 * change, DatesChanged sets the owning multi-period options to latest-to-earliest order when the
 * start falls after the end. ValidateDates checks both UI dates before copying them into StartDate
 * and EndDate.
 */
#region Using Directives

using System;

using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports;
using Sage.Simply.DataTypes;

#endregion

namespace Simply.Domain.Reports.Support
{
    public class MonthYearRangeModel : ReportDateRange
    {
        #region constructors and destructors

        public MonthYearRangeModel( ReportOptionsModel option ) : base(option)
        {
        }

        #endregion

        #region override properties

        public override DateTime? MaxDate
        {
            set
            {
                // For example, a maximum in the middle of a month becomes the last day of that
                // month.
                base.MaxDate = SimplyBaseDate.SetEndOfMonth(value);
            }
            get
            {
                return base.MaxDate;
            }
        }

        public override DateTime? MinDate
        {
            set
            {
                base.MinDate = SimplyBaseDate.SetDay(value, 1);
            }
            get
            {
                return base.MinDate;
            }
        }

        #endregion

        #region public properties

        public virtual int StartMonth
        {
            get
            {
                // The month and year getters read .Value, so the UI date must hold a value; a null
                // date throws.
                return this.StartDateUI.Date.Value.Month;
            }
            set
            {
                if (this.StartMonth != value)
        {
          PrePropertySet("StartMonth", this.StartMonth, value);

          try
          {
                    // The new start keeps the current year and day 1. The DateTime constructor
                    // throws for a month outside 1 to 12.
                    this.StartDateUI = new SimplyDate( new DateTime(this.StartYear, value, 1), this.MinDate, this.MaxDate );
            DatesChanged();
          }
          finally
          {
            PostPropertySet("StartMonth", value);
          }
        }
      }
        }

        public virtual int StartYear
        {
            get
            {
                return this.StartDateUI.Date.Value.Year;
            }
            set
            {
                if (this.StartYear != value)
        {
          PrePropertySet("StartYear", this.StartYear, value);

          try
          {
                    // The current StartMonth is combined with the new year at day 1.
                    this.StartDateUI = new SimplyDate( new DateTime(value, this.StartMonth, 1), this.MinDate, this.MaxDate );
            DatesChanged();
          }
          finally
          {
            PostPropertySet("StartYear", value);
          }
                }
            }
        }

        public virtual int EndMonth
        {
            get
            {
                return this.EndDateUI.Date.Value.Month;
            }
            set
            {
                if (this.EndMonth != value)
        {
          PrePropertySet("EndMonth", this.EndMonth, value);

          try
          {
                    // The date is built at day 1 so the month is always valid, then moved to the
                    // month end. For example, month 2 ends on the 28th or 29th, depending on the
                    // year.
                    DateTime? date = new DateTime(this.EndYear, value, 1);
                    date = SimplyBaseDate.SetEndOfMonth(date);
                    this.EndDateUI = new SimplyDate( date , this.MinDate, this.MaxDate );
            DatesChanged();
          }
          finally
          {
            PostPropertySet("EndMonth", value);
          }
        }
            }
        }

        public virtual int EndYear
        {
            get
            {
                return this.EndDateUI.Date.Value.Year;
            }
            set
            {
                if (this.EndYear != value)
        {
          PrePropertySet("EndYear", this.EndYear, value);

          try
          {
                    // Changing the year recomputes the month end, so the end of month 2 follows
                    // leap years.
                    DateTime? date = new DateTime(value, this.EndMonth, 1);
                    date = SimplyBaseDate.SetEndOfMonth(date);
                    this.EndDateUI = new SimplyDate( date, this.MinDate, this.MaxDate );
            DatesChanged();
          }
          finally
          {
            PostPropertySet("EndYear", value);
          }
        }
        }
        }

        #endregion

        protected override bool AllowBiggerStartDate
        {
            // A start later than the end is accepted; DatesChanged and the options' StartDate and
            // EndDate handle that order.
            get { return true; }
        }

        protected override bool ValidateDates()
        {
            string fromDateString = SimplyLanguage.Instance.GetString("Misc", "MISCSTART");
            string toDateString = SimplyLanguage.Instance.GetString("Misc", "MISCFINISH");
            
            // Either failure returns before StartDate and EndDate are touched, so the model dates
            // change only when both UI dates pass.
            if ( !this.StartDateUI.GetDateMP(fromDateString, StartDateUI.StartDate, StartDateUI.EndDate) )
                return false;

            if ( !this.EndDateUI.GetDateMP(toDateString, EndDateUI.StartDate, EndDateUI.EndDate) )
                return false;

            StartDate = StartDateUI.Date;
            EndDate = EndDateUI.Date;

            return true;
        }

    private void DatesChanged()
    {
      // Only multi-period options react. Under any other owner, a date change sets no order.
      MPFinancialStmtReportOptions mpOpts = this.OptionsModel as MPFinancialStmtReportOptions;
      if (mpOpts == null)
        return;

      MPFinancialStmtReportOptions.PeriodOrderEnum ord = MPFinancialStmtReportOptions.PeriodOrderEnum.EarliestToLatest;
      // Example: start in month 11 and end in month 2 of the next year stays earliest-to-latest.
      // Start in month 5 and end in month 3 of the same year becomes latest-to-earliest. The same
      // month and year stays earliest-to-latest.
      if (this.StartYear > this.EndYear || ((this.StartYear == this.EndYear) && (this.StartMonth > this.EndMonth)))
        ord = MPFinancialStmtReportOptions.PeriodOrderEnum.LatestToEarliest;

      // The order is assigned after every date change, so it replaces any order set on the options
      // before.
      mpOpts.PeriodOrder = ord;
    }
  }

}

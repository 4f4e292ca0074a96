using System;
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// General purpose date class used for filtering.
    /// </summary>
    public abstract class CLDateRange
    {
        /// <summary>
        /// Name displayed to the user
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// An identifier that you can use to store the type of timeframe selected
        /// </summary>
        public abstract CommonLanguageDate.DateRange ID { get; }

        /// <summary>
        /// The start date for the range
        /// </summary>
        public abstract Nullable<DateTime> StartDate { get; }

        /// <summary>
        /// The end date for the range
        /// </summary>
        public abstract Nullable<DateTime> EndDate { get; }

        /// <summary>
        /// Limits StartDate to the conversion date or the beginning of PY if PY exists
        /// </summary>
        public Nullable<DateTime> StartDateLimited
        {
            get
            {
                // StartDate and EndDate are clamped separately, so a range that lies wholly before
                // the limit collapses to a single day at the limit rather than becoming empty.
                return LimitDate(StartDate);
            }
        }

        /// <summary>
        /// Limits EndDate to the conversion date or the beginning of PY if PY exists
        /// </summary>
        public Nullable<DateTime> EndDateLimited
        {
            get
            {
                return LimitDate(EndDate);
            }
        }

        /// <summary>
        /// Some report customizations require a report made up of closed transaction (TH2) ranges.  These ranges are always valid.  The only invalid
        /// ranges are ones that are not closed transaction date ranges - ThisWeek, ThisMonth, ThisCalQtr, ThisFiscCalQtr
        /// </summary>
        public virtual bool ValidSingleDateRange
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Validate a date range based on a minimum and maximum
        /// </summary>
        /// <param name="min">The min the date range must be</param>
        /// <param name="max">The max the date range must be</param>
        /// <returns>True, when the date range is valid</returns>
        public virtual bool Valid(Nullable<DateTime> min, Nullable<DateTime> max)
        {
            // The checks run in order: a reversed range fails first, then one that starts after
            // max, then one that ends before min. A null bound is passed straight to
            // SimplyBaseDate, so its handling of null decides the result.
            if (SimplyBaseDate.IsGreaterThan(StartDate, EndDate))
            {
                return false;
            }
            if (SimplyBaseDate.IsGreaterThan(StartDate, max))
            {
                return false;
            }
            if (SimplyBaseDate.IsLesserThan(EndDate, min))
            {
                return false;
            }
            return true;
        }

        /// <summary>Protect 'CLDateRange()' constructor</summary>
        protected CLDateRange() { }
        /// <summary>
        /// Gets the DisplayNames used in the SetupRanges methods
        /// </summary>
        /// <param name="postfix">The postfix of the date name key</param>
        protected string GetCommonLanguageDateName(string postfix)
        {
            // Each display name is looked up in the "Dates" table under "CLD_" plus the postfix,
            // so a range with postfix "TODAY" reads the key "CLD_TODAY".
            return SimplyLanguage.Instance.GetString("Dates", "CLD_" + postfix);
        }

        /// <summary>
        /// Limits a date to the conversion date at the earliest
        /// </summary>
        /// <param name="date">The date to limit</param>
        /// <returns>The date or a limited date</returns>
        protected Nullable<DateTime> LimitDate(Nullable<DateTime> date)
        {
            // When last year's fiscal data is kept, the earliest reportable date is CDateLY.
            // Otherwise it is ConversionDate. Only one of the two floors ever applies.
            if (CompOther.Instance.HaveLYFiscal)
            {
                if (SimplyBaseDate.IsLesserThan(date, Company.Instance.CDateLY))
                {
                    return Company.Instance.CDateLY;
                }
            }
            else
            {
                if (SimplyBaseDate.IsLesserThan(date, Company.Instance.ConversionDate))
                {
                    return Company.Instance.ConversionDate;
                }
            }
            // Dates on or after the floor come back unchanged; the method only ever moves a date
            // later, never earlier.
            return date;
        }
    }

    #region Current Year Date Ranges
    /// <summary>Current Session Date</summary>
    public class TodayRange: EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("TODAY");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.TODAY;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                // EndDate comes from EndAtSessionRange, so this range starts and ends on the same
                // session date.
                return CompShared.Instance.SessionDate;
            }
        }
    }

    /// <summary>Session Date - 1 Day</summary>
    public class YesterdayRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("YESTERDAY");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.YESTERDAY;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                // The range is a single day, the day before the session date.
                return EndDate;
            }
        }

        public override Nullable<DateTime> EndDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                return SimplyBaseDate.DecreaseDays(date, 1);
            }
        }
    }
    #endregion


    #region This Date Ranges
    /// <summary>Begginging of the Current Week</summary>
    public class ThisWeekRange : EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("THISWEEK");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.THISWEEK;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                // This is the number of days since the configured start of week. If the session
                // weekday is earlier in the week than ReportStartOfWeek, diff is wrapped into the
                // week by adding 7.
                int diff = (int)SimplyBaseDate.GetDayOfTheWeek(date).Value - CompOther.Instance.ReportStartOfWeek;
                if (diff < 0) diff += 7;
                // For example, if the weekday value is 3 and ReportStartOfWeek is 1, diff is 2, so
                // the start is two days before the session date.
                return SimplyBaseDate.ChangeDays(false, date, diff);
            }
        }

        public override bool ValidSingleDateRange
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>Beginning of the Current Month</summary>
    public class ThisMonthRange : EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("THISMONTH");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.THISMONTH;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                // Only the day is reset; the time of day from the session date is dropped.
                date = new DateTime(date.Value.Year, date.Value.Month, 1);
                return date;
            }
        }

        public override bool ValidSingleDateRange
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>Beginning of the Current Fiscal Quarter</summary>
    public class ThisFiscCalQtrRange : EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("THISFISCALQTR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.THISFISCALQTR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> quarterStart = Company.Instance.FiscalStart;
                Nullable<DateTime> candidateStart = quarterStart;
                // The loop steps forward three months at a time from the fiscal start and keeps
                // the last quarter start that is on or before the session date. If the session
                // date equals a quarter start, that quarter is returned.
                while (candidateStart <= CompShared.Instance.SessionDate)
                {
                    quarterStart = candidateStart;
                    // Each step relies on ChangeMonths, so a fiscal start late in a month follows
                    // that method's end-of-month behaviour.
                    candidateStart = SimplyBaseDate.ChangeMonths(true, candidateStart, 3);
                }

                return quarterStart;
            }
        }

        public override bool ValidSingleDateRange
        {
            get
            {
                return false;
            }
        }

        public override bool Valid(Nullable<DateTime> min, Nullable<DateTime> max)
        {
            // This range is refused when the fiscal and calendar quarters coincide, which
            // presumably keeps the fiscal entry from duplicating ThisCalQtrRange.
            if (CommonLanguageDate.SameFiscalCalendarQuarter(false))
            {
                return false;
            }
            return base.Valid(min, max);
        }
    }

	/// <summary>Beginning of the Current Calendar Quarter</summary>
    public class ThisCalQtrRange : EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("THISCALQTR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.THISCALQTR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                // Months 1-3, 4-6, 7-9 and 10-12 map to quarter starts of January, April, July and
                // October.
                if (date.Value.Month <= 3)
                {
                    date = new DateTime(date.Value.Year, 1, 1);
                }
                else if (date.Value.Month <= 6)
                {
                    date = new DateTime(date.Value.Year, 4, 1);
                }
                else if (date.Value.Month <= 9)
                {
                    date = new DateTime(date.Value.Year, 7, 1);
                }
                else
                {
                    date = new DateTime(date.Value.Year, 10, 1);
                }

                return date;
            }
        }

        public override bool ValidSingleDateRange
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>Beginning of the Current Fiscal Year</summary>
    public class ThisFiscCalYearRange : EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("THISFISCALYEAR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.THISFISCALYEAR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                // The start comes straight from the company's fiscal start, not from the session
                // date.
                return Company.Instance.FiscalStart;
            }
        }

        public override bool ValidSingleDateRange
        {
            get
            {
                return false;
            }
        }

        public override bool Valid(Nullable<DateTime> min, Nullable<DateTime> max)
        {
            // This range is refused when the fiscal year matches the calendar year, so it never
            // duplicates ThisCalYearRange.
            if (CommonLanguageDate.SameFiscalCalendarYear(false))
            {
                return false;
            }
            return base.Valid(min, max);
        }
    }
	
	/// <summary>Beginning of the Current Calendar Year</summary>
	/// <remarks>Technically, this is the beginning of January</remarks>
    public class ThisCalYearRange : EndAtSessionRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("THISCALYEAR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.THISCALYEAR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                date = new DateTime(date.Value.Year, 1, 1);
                return date;
            }
        }

        public override bool ValidSingleDateRange
        {
            get
            {
                return false;
            }
        }
    }
    #endregion

    #region Last Date Ranges
    /// <summary>Begginging of the Last Week to the End of the Last Week</summary>
    public class LastWeekRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("LASTWEEK");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.LASTWEEK;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                // The weekday here comes from DateTime.DayOfWeek (Sunday is 0), whereas
                // ThisWeekRange uses SimplyBaseDate.GetDayOfTheWeek. Both are offset by
                // ReportStartOfWeek.
                int diff = ((int)date.Value.DayOfWeek - CompOther.Instance.ReportStartOfWeek);
                if (diff < 0) diff += 7;
                // Adding 7 to the days since start of week reaches the same weekday in the
                // previous week. For example, with diff 2, the start is 9 days before the session
                // date.
                date = SimplyBaseDate.ChangeDays(false, date, diff + 7);
                return date;
            }
        }

        public override Nullable<DateTime> EndDate
        {
            get
            {
                Nullable<DateTime> date = StartDate;
                // The range always covers 7 days, from StartDate to StartDate plus 6.
                date = SimplyBaseDate.ChangeDays(true, date, 6);
                return date;
            }
        }
    }

    /// <summary>Beginning of the Last Month to the end of the Last Month</summary>
    public class LastMonthRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("LASTMONTH");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.LASTMONTH;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                date = new DateTime(date.Value.Year, date.Value.Month, 1);
                // Stepping back one month from the first of the month avoids day-overflow
                // problems, such as stepping back from the 31st.
                date = SimplyBaseDate.ChangeMonths(false, date, 1);
                return date;
            }
        }

        public override Nullable<DateTime> EndDate
        {
            get
            {
                Nullable<DateTime> date = StartDate;
                date = SimplyBaseDate.ChangeMonths(true, date, 1);
                // The end is one day before the first of the month after the start, which is the
                // last day of the previous month. For a start of Feb 1, the end is Mar 1 minus 1
                // day, so Feb 28 or Feb 29.
                date = SimplyBaseDate.ChangeDays(false, date, 1);
                return date;
            }
        }
    }

	/// <summary>Beginning of the Last Fiscal Quarter to the end of the Last Quarter</summary>
    public class LastFiscCalQtrRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("LASTFISCALQTR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.LASTFISCALQTR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> quarterStart = Company.Instance.FiscalStartLY;
                Nullable<DateTime> candidateStart = quarterStart;
                // The first loop finds the last quarter start of the previous fiscal year that
                // falls before the current fiscal start. That is the fallback when the session
                // date lies in the first fiscal quarter.
                while (candidateStart < Company.Instance.FiscalStart)
                {
                    quarterStart = candidateStart;
                    candidateStart = SimplyBaseDate.ChangeMonths(true, candidateStart, 3);
                }

                Nullable<DateTime> previousCanditateStart = quarterStart;

                // The second loop walks this year's quarters; previousCanditateStart trails
                // quarterStart by one step, so it ends on the quarter before the current one.
                candidateStart = Company.Instance.FiscalStart;
                while (candidateStart <= CompShared.Instance.SessionDate)
                {
                    previousCanditateStart = quarterStart;
                    quarterStart = candidateStart;
                    candidateStart = SimplyBaseDate.ChangeMonths(true, candidateStart, 3);
                }
                // If the session date is in the first fiscal quarter or before it, the last quarter
                // of the previous fiscal year is returned.
                return previousCanditateStart;
            }
        }

        public override Nullable<DateTime> EndDate
        {
            get
            {
                // This mirrors ThisFiscCalQtrRange.StartDate: the current quarter start is found,
                // and one day earlier gives the last day of the previous quarter.
                Nullable<DateTime> quarterStart = Company.Instance.FiscalStart;
                Nullable<DateTime> candidateStart = quarterStart;
                while (candidateStart <= CompShared.Instance.SessionDate)
                {
                    quarterStart = candidateStart;
                    candidateStart = SimplyBaseDate.ChangeMonths(true, candidateStart, 3);
                }
                return SimplyBaseDate.ChangeDays(false, quarterStart, 1);
            }
        }

        public override bool Valid(Nullable<DateTime> min, Nullable<DateTime> max)
        {
            // Passing true checks the "last" quarter, in contrast to the false used by the "this"
            // range.
            if (CommonLanguageDate.SameFiscalCalendarQuarter(true))
            {
                return false;
            }
            return base.Valid(min, max);
        }
    }

	/// <summary>Beginning of the Last Calendar Quarter to the end of the Last Calendar Quarter</summary>
    public class LastCalQtrRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("LASTCALQTR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.LASTCALQTR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                if (date.Value.Month <= 3)
                {
                    // In January to March, the previous quarter is October to December of the
                    // previous year.
                    date = new DateTime(date.Value.Year - 1, 10, 1);
                }
                else if (date.Value.Month <= 6)
                {
                    date = new DateTime(date.Value.Year, 1, 1);
                }
                else if (date.Value.Month <= 9)
                {
                    date = new DateTime(date.Value.Year, 4, 1);
                }
                else
                {
                    date = new DateTime(date.Value.Year, 7, 1);
                }

                return date;
            }
        }
 
        public override Nullable<DateTime> EndDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                if (date.Value.Month <= 3)
                {
                    date = new DateTime(date.Value.Year - 1, 12, 31);
                }
                else if (date.Value.Month <= 6)
                {
                    date = new DateTime(date.Value.Year, 3, 31);
                }
                else if (date.Value.Month <= 9)
                {
                    date = new DateTime(date.Value.Year, 6, 30);
                }
                else
                {
                    date = new DateTime(date.Value.Year, 9, 30);
                }

                return date;
            }
        }
    }

    /// <summary>Beginning of the Last Fiscal Year to the end of the Last Fiscal Year</summary>
    public class LastFiscCalYearRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("LASTFISCALYEAR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.LASTFISCALYEAR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                // Both ends come directly from the company's last-year fiscal dates, with no
                // reference to the session date.
                return Company.Instance.FiscalStartLY;
            }
        }

        public override Nullable<DateTime> EndDate
        {
            get
            {
                return Company.Instance.FiscalEndLY;
            }
        }

        public override bool Valid(Nullable<DateTime> min, Nullable<DateTime> max)
        {
            if (CommonLanguageDate.SameFiscalCalendarYear(true))
            {
                return false;
            }
            return base.Valid(min, max);
        }
    }
	
	/// <summary>Beginning of the Last Calendar Year to the end of the Last Calendar Year</summary>
    public class LastCalYearRange : CLDateRange
    {
        public override string DisplayName
        {
            get
            {
                return GetCommonLanguageDateName("LASTCALYEAR");
            }
        }

        public override CommonLanguageDate.DateRange ID
        {
            get
            {
                return CommonLanguageDate.DateRange.LASTCALYEAR;
            }
        }

        public override Nullable<DateTime> StartDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                date = new DateTime(date.Value.Year - 1, 1, 1);
                return date;
            }
        }

        public override Nullable<DateTime> EndDate
        {
            get
            {
                Nullable<DateTime> date = CompShared.Instance.SessionDate;
                date = new DateTime(date.Value.Year - 1, 12, 31);
                return date;
            }
        }
    }
    #endregion
    
    /// <summary>
    /// Any date range that ends on Today's date
    /// </summary>
    public abstract class EndAtSessionRange: CLDateRange
    {
        public sealed override Nullable<DateTime> EndDate
        {
            get
            {
                // Sealed so that every "this period" range, and today, always ends on the session
                // date.
                return CompShared.Instance.SessionDate;
            }
        }
    }
}

/*
 * Works out year-end dates and year indexes from the fiscal dates on Company.Instance and
 * CompOther.Instance. GetCalendYearEndDate picks a December 31 year end and reports through
 * useFiscal whether the fiscal end should be used instead. GetYearEndDate applies that choice, and
 * CalculateYearIndex maps a date to this year, last year or a historical year.
 */
using System;

namespace Sage.Simply.Domain.Entities.Support
{
    public class DateUtil
    {
        public DateUtil()
        {
        }

        /// <summary>
        /// Returns the calendar year end date, and whether the fiscal year end should be used instead.
        /// </summary>
        public DateTime? GetCalendYearEndDate(ref bool useFiscal)
        {
            useFiscal = false;

            DateTime? calendarStart = new DateTime(Company.Instance.FiscalStart.Value.Year, 1, 1);
            DateTime? calendarEnd = new DateTime(Company.Instance.FiscalStart.Value.Year, 12, 31);

            // A fiscal year that is exactly one calendar year returns the fiscal end.
            if (calendarStart == Company.Instance.FiscalStart &&
                calendarEnd == Company.Instance.FiscalEnd)
            {
                useFiscal = true;
                return Company.Instance.FiscalEnd;
            }

            // Any fiscal year lying within a single calendar year also uses the fiscal end.
            if (Company.Instance.FiscalStart.Value.Year == Company.Instance.FiscalEnd.Value.Year)
            {
                useFiscal = true;
                return Company.Instance.FiscalEnd;
            }

            // useFiscal is set once the fiscal end year has reached the current calendar year, yet
            // a calendar end is still returned below.
            if (Company.Instance.FiscalEnd.Value.Year <= CompOther.Instance.CurrentCalendarYear)
                useFiscal = true;

            int startYear = Company.Instance.FiscalStart.Value.Year;
            // A fiscal year spanning two calendar years, such as April to March, returns December
            // 31 of its start year.
            if (startYear == Company.Instance.FiscalEnd.Value.Year - 1)
                return new DateTime(startYear, 12, 31);

            // A span of more than two calendar years returns December 31 of the current calendar
            // year, or of the year before the fiscal end if that is the current year.
            if (CompOther.Instance.CurrentCalendarYear != Company.Instance.FiscalEnd.Value.Year)
                return new DateTime(CompOther.Instance.CurrentCalendarYear, 12, 31);

            return new DateTime(Company.Instance.FiscalEnd.Value.Year - 1, 12, 31);
        }

        /// <summary>
        /// Returns 0 for this year, 1 for last year, and higher values for the historical years.
        /// </summary>
        public short CalculateYearIndex(DateTime? date)
        {
            short yearIndex = 0;

            if (date >= Company.Instance.FiscalStart)
            {
                yearIndex = 0;
            }
            else if (date >= Company.Instance.FiscalStartLY)
            {
                yearIndex = 1;
            }
            else
            {
                short histYear = 1;
                // Searches historical years 1 to ActHistSt for the one whose fiscal range contains
                // date.
                for (; histYear <= CompOther.Instance.ActHistSt; histYear++)
                {
                    HistoricalDates histDates = HistoricalDates.FindHistoricalDates(histYear);
                    if (date >= histDates.FiscalStartDate && date <= histDates.FiscalEndDate)
                        break;
                }

                // A match in historical year h gives index h + 1, since 0 and 1 are this year and
                // last year. With no match the loop ends at ActHistSt + 1 and is bumped twice, so
                // with ActHistSt = 2 the index is 5.
                if (histYear > CompOther.Instance.ActHistSt)
                    histYear++;

                histYear++;
                yearIndex = histYear;
            }

            return yearIndex;
        }

        public virtual DateTime? GetYearEndDate()
        {
            bool useFiscal = false;
            // When useFiscal comes back true the fiscal end replaces the calendar date.
            DateTime? yearEnd = GetCalendYearEndDate(ref useFiscal);
            if (useFiscal)
                return Company.Instance.FiscalEnd;

            return yearEnd;
        }
    }
}

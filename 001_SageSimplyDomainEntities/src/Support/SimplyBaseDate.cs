using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Support
{
    /***************************************************************************************************************
    DISCUSSION
    This class uses a DateFormat class to handle specifics of how a date string is translated into a date number.
    That includes how the fields week, month, and day are ordered in the date (i.e. MM/DD/YY vs. DD/YY/MM for example).
    **************************************************************************************************************/
    public abstract class SimplyBaseDate
    {
		///<summary>
		/// Minimum number of years
		///</summary>
		private const int MINYEAR = 0;
		
		///<summary>
		/// Maximum number of years
		///</summary>
		private const int MAXYEAR = 9999;
		
		///<summary>
		/// mask used to get the year out of an encoded SimplyDate
		///</summary>
		private const uint YEARMASK = 4193792;
		
		///<summary>
		/// mask used to get the month out of an encoded SimplyDate
		///</summary>
		private const uint MONTHMASK = 480;
		
		///<summary>
		/// mask used to get the day out of an encoded SimplyDate
		///</summary>
		private const uint DAYMASK = 31;
		
        ///<summary>
		/// Date - actual value of date
		///</summary>
		private Nullable<DateTime> m_date;
    	
		///<summary>
		/// startDate - minimum date allowed to be set
		///</summary>
		private Nullable<DateTime> m_startDate;
		
		///<summary>
		/// end date - maximum allowed date
		///</summary>
		private Nullable<DateTime> m_endDate;

		///<summary>
		/// dateString - translated date
		///</summary>
		private string m_dateString;

		/// <summary>
		/// Implemented by each date type to obtain a date of the given type, bounded by earliest
		/// and latest.
		/// </summary>
		public abstract bool GetDate(string dateType, Nullable<DateTime> earliest, Nullable<DateTime> latest);

		public abstract object Clone();

		///<summary>
		/// dateType - type of the date
		///</summary>
		private string m_dateType = string.Empty;

        /// <summary>
        /// This sets up the start and end to the minimum and maximum respectively
        /// </summary>
		public SimplyBaseDate()
		{
            // The default bounds span 1900-01-01 to 9999-12-31, the same range InBasicRange
            // checks.
            this.m_startDate = SimplyBaseDate.MinimumDate;
			this.m_endDate = SimplyBaseDate.MaximumDate;
		}

		/// <summary>
		/// Leaves Date unset, so DateString stays null until Date is assigned.
		/// </summary>
		public SimplyBaseDate(Nullable<DateTime> start, Nullable<DateTime> end)
		{
			m_startDate = start;
			m_endDate = end;
		}

		/// <summary>
		/// The DateTime constructor throws ArgumentOutOfRangeException if the day, month and year
		/// do not form a real date.
		/// </summary>
		public SimplyBaseDate(int month, int day, int year):this(new Nullable<DateTime>(new DateTime(year,month,day)))
		{
		}

		/// <summary>
		/// Setting Date through the property also builds DateString through the overridable
		/// GetDateString.
		/// </summary>
		public SimplyBaseDate(Nullable<DateTime> date):this()
		{
			this.Date = date;
		}

        /// <summary>
        /// The bounds are assigned before Date, so the string built by the Date setter can use the
        /// final bounds rather than the defaults.
        /// </summary>
        public SimplyBaseDate(Nullable<DateTime> date, Nullable<DateTime> start, Nullable<DateTime> end):this()
        {
            this.m_startDate = start;
            this.m_endDate = end;
            this.Date = date;
        }

		//handle legacy encoded date
		public SimplyBaseDate(uint smpdate):this()
		{
			// Decodes a packed date: bits 0-4 hold the day, bits 5-8 the month and bits 9-21 the
			// year as an offset from 1900. For example, 58750 = (114 << 9) | (11 << 5) | 30 gives
			// 2014-11-30.
			short chDay, chMonth;
			short chYear;

			chYear = (short) ((smpdate & YEARMASK) >> 9);
	
			chMonth = (short) ((smpdate & MONTHMASK) >> 5);
			chDay = (short) (smpdate & DAYMASK);
			// If any field is zero, the result is default(DateTime), which is 0001-01-01 and not
			// null, so this value falls outside InBasicRange.
			if ( (chYear == 0) || (chMonth == 0) || (chDay == 0) )
			{
                this.Date = new Nullable<DateTime>(new DateTime());
                return;
			}

			// An in-range offset whose month or day does not form a real date, such as month 13 or
			// 31 February, makes the DateTime constructor throw.
			chYear += 1900;
            this.Date = new Nullable<DateTime>(new DateTime(chYear, chMonth, chDay));
		}

        /// <summary>
        /// Every assignment recomputes DateString, so the two always match unless DateString is set
        /// directly or IsValidDate writes m_date.
        /// </summary>
        public virtual Nullable<DateTime> Date
        {
            get { return m_date; }
            set
            {
                m_date = value;
                this.DateString = this.GetDateString(m_date);
            }
        }

		public Nullable<DateTime> StartDate
		{
			get{return m_startDate;}
			set{m_startDate = value;}
		}

		public Nullable<DateTime> EndDate
		{
			get{return m_endDate;}
			set{m_endDate = value;}
		}

        public string DateString
        {
            get { return m_dateString; }
            set { m_dateString = value; }
        }

		public string DateType
		{
			get{return m_dateType;}
			set{m_dateType = value;}
		}

		#region "Object Overrides"

        public override string ToString()
        {
            return DateString;
        }

		#endregion

        #region Static Factories

        /// <summary>
        /// These are fixed boundary dates. MinimumDate and MaximumDate return the same values as
        /// BDATE and EDATE, but as new nullable instances on each call.
        /// </summary>
        public static readonly DateTime BDATE      = new DateTime( 1900,  1,  1);
        public static readonly DateTime OLDEDATE   = new DateTime( 2027, 12, 31);
        public static readonly DateTime EDATE      = new DateTime( 9999, 12, 31);
        public static readonly DateTime MAXDEMODATE= new DateTime( 1990,  1 , 1);
        public static readonly DateTime NEWBDATE   = new DateTime( 1980,  1,  1);
        public static readonly DateTime STARTDATE  = new DateTime( 1900,  1,  1);

        public virtual Nullable<DateTime> DefaultDate
        {
            // The value is read on each access, so two reads can differ.
            get { return new Nullable<DateTime>(DateTime.Now); }
        }

        public static Nullable<DateTime> MinimumDate
        {
            get { return new Nullable<DateTime>(new DateTime(1900, 1, 1)); }
        }

        public static Nullable<DateTime> MaximumDate
        {
            get { return new Nullable<DateTime>(new DateTime(9999, 12, 31)); }
        }

        //get the month string ids
        public static string[] GetMonthStringIDs()
        {
            string[] msgIDs = new string[] { "JANUARY", "FEBRUARY",
												"MARCH", "APRIL",
												"MAY", "JUNE",
												"JULY", "AUGUST",
												"SEPTEMBER", "OCTOBER","NOVEMBER", "DECEMBER"};
            return msgIDs;
        }

        /// <summary>
        /// gets the day of the week from date object
        /// just calls the DateTime object method
        /// </summary>
        /// <returns></returns>
        public static Nullable<DayOfWeek> GetDayOfTheWeek(Nullable<DateTime> date)
        {
            // Throws InvalidOperationException when date is null. The same holds for the other
            // static helpers that read date.Value.
            return new Nullable<DayOfWeek>(date.Value.DayOfWeek);
        }

        /// <summary>
        /// Maps a stored year offset to a calendar year. Values from 0 to 8099 get 1900 added (114
        /// becomes 2014). Anything outside that range, including years that are already four
        /// digits, is returned unchanged.
        /// </summary>
        public static int ChangeTo4DigitYear(int simplyYear)
        {
            int fourDigitYear = simplyYear;
            if (simplyYear >= 0 && simplyYear <= 8099)
            {
                fourDigitYear = simplyYear + 1900;
            }

            return fourDigitYear;
        }

        public static bool InBasicRange(Nullable<DateTime> date)
        {
            // Because of the null rules in the comparison helpers, a null date fails this test,
            // since IsGreaterEqualTo(null, 1900-01-01) is false.
            return (IsGreaterEqualTo(date, MinimumDate) && IsLesserEqualTo(date, MaximumDate));
        }

        // return number of days in year so far
        public static int DaysSoFar(Nullable<DateTime> date)
        {
            return date.Value.DayOfYear;
        }

        public static int EndOfMonth(Nullable<DateTime> date)
        {
            // This is also the answer for months 1, 3, 5, 7, 8, 10 and 12, which no case handles.
            int result = 31;

            switch (date.Value.Month)
            {
                case 2:
                    if (SimplyBaseDate.IsLeapYear(date.Value.Year))
                    {
                        result = 29;
                    }
                    else
                    {
                        result = 28;
                    }
                    break;
                case 4:
                    result = 30;
                    break;
                case 6:
                    result = 30;
                    break;
                case 9:
                    result = 30;
                    break;
                case 11:
                    result = 30;
                    break;
            }

            return result;
        }

        // set the days of date to the end of that date's month
        //code conversion from fl_skydat.c - skyeomdate
        public static Nullable<DateTime> SetEndOfMonth(Nullable<DateTime> date)
        {
            // Example: any day in February 2016 becomes 2016-02-29.
            return new Nullable<DateTime>(new DateTime(date.Value.Year, date.Value.Month, SimplyBaseDate.EndOfMonth(date)));
        }

        // set the days of date to the specified day
        public static Nullable<DateTime> SetDay(Nullable<DateTime> date, int day)
        {
            // The DateTime constructor throws if day does not exist in that month.
            return new Nullable<DateTime>(new DateTime(date.Value.Year, date.Value.Month, day));
        }

        public static Nullable<DateTime> ChangeDays(bool increase, Nullable<DateTime> date, int days)
        {
            if (increase)
            {
                return SimplyBaseDate.IncreaseDays(date, days);
            }
            else
            {
                return SimplyBaseDate.DecreaseDays(date, days);
            }
        }

        public static Nullable<DateTime> IncreaseDays(Nullable<DateTime> date, int days)
        {
            // This moves one day per step, so the cost grows with days. A zero or negative count
            // returns the date unchanged.
            Nullable<DateTime> result = SimplyBaseDate.ChgDays(1, days, date);

            return result;
        }

        public static Nullable<DateTime> DecreaseDays(Nullable<DateTime> date, int days)
        {
            Nullable<DateTime> result = SimplyBaseDate.ChgDays(-1, days, date);

            return result;
        }

        public static Nullable<DateTime> ChangeYears(bool increase, Nullable<DateTime> date, int years)
        {
            if (increase)
            {
                return SimplyBaseDate.IncreaseYears(date, years);
            }
            else
            {
                return SimplyBaseDate.DecreaseYears(date, years);
            }
        }

        public static Nullable<DateTime> IncreaseYears(Nullable<DateTime> date, int years)
        {
            // Steps one year at a time. A 29 February start is pulled back to 28 February in any
            // non-leap year it passes through, and it stays on the 28th afterwards.
            Nullable<DateTime> result = SimplyBaseDate.ChgYears(1, years, date);

            return result;
        }

        public static Nullable<DateTime> DecreaseYears(Nullable<DateTime> date, int years)
        {
            Nullable<DateTime> result = SimplyBaseDate.ChgYears(-1, years, date);

            return result;
        }

        public static Nullable<DateTime> ChangeMonths(bool increase, Nullable<DateTime> date, int months)
        {
            if (increase)
            {
                return SimplyBaseDate.IncreaseMonths(date, months);
            }
            else
            {
                return SimplyBaseDate.DecreaseMonths(date, months);
            }
        }

        public static Nullable<DateTime> IncreaseMonths(Nullable<DateTime> date, int months)
        {
            // The month count is applied in one step. A date on the last day of its month stays on
            // the last day of the target month.
            return SimplyBaseDate.ChgMonths(date, 1, months);
        }

        public static Nullable<DateTime> DecreaseMonths(Nullable<DateTime> date, int months)
        {
            return SimplyBaseDate.ChgMonths(date, -1, months);
        }

        //code conversion from fl_skydat.c - skygetmonthsdif
        /// <summary>
        /// Returns the number of months between 2 dates.
        /// Note the alogorithm used will not necessarily return results as expected especially
        /// for results that are up to 12 months by multiples of 12.
        /// </summary>
        /// <param name="date1">First Date</param>
        /// <param name="date2">Second Date</param>
        /// <returns>Number of months</returns>
        public static int GetMonthsBetweenDates(Nullable<DateTime> date1, Nullable<DateTime> date2)
        {
            // Examples: 2014-11 and 2015-02 give (12-11) + 2 + 0 = 3. Jan 2014 and Jan 2015 give
            // 11 + 1 + 0 = 12. Only months and years count, and the result is never negative
            // whichever date comes first.
            int months = 0;
            int years = 0;

            years = date1.Value.Year - date2.Value.Year;
            if (years < 0)
            {
                years *= -1;
                months = (12 - date1.Value.Month) + (date2.Value.Month) + ((years - 1) * 12);
            }
            else if (years > 0)
            {
                months = (12 - date2.Value.Month) + (date1.Value.Month) + ((years - 1) * 12);
            }
            else
            {
                months = date2.Value.Month - date1.Value.Month;
                if (months < 0)
                {
                    months *= -1;
                }
            }

            return months;
        }

        public static Nullable<DateTime> MinOf(Nullable<DateTime> one, Nullable<DateTime> two)
        {
            // A null argument counts as earlier than any date, so MinOf returns null if either
            // argument is null. MaxOf returns the non-null argument.
            return (IsLesserThan(one, two)) ? one : two;
        }

        public static Nullable<DateTime> MaxOf(Nullable<DateTime> one, Nullable<DateTime> two)
        {
            return (IsGreaterThan(one, two)) ? one : two;
        }

        //code conversion from fl_skydat.c - skyyear
        public static short GetYearFromOffset(short yearOffset)
        {
            // Unlike ChangeTo4DigitYear, this adds 1900 unconditionally. The short arithmetic
            // wraps around for offsets above 30867.
            return (short)(yearOffset + 1900);
        }

        #region Comparison
        /// <summary>
        /// In all of these helpers, null counts as earlier than every date. IsGreaterEqualTo and
        /// IsLesserEqualTo, however, return true for a null bound even when the other side is null.
        /// </summary>
        public static bool IsGreaterThan(Nullable<DateTime> operand1, Nullable<DateTime> operand2)
        {
            if (!operand1.HasValue)
                return false;

            if (!operand2.HasValue)
                return true;

            return (operand1.Value.CompareTo(operand2.Value) > 0);
        }

        public static bool IsGreaterEqualTo(Nullable<DateTime> operand1, Nullable<DateTime> operand2)
        {
            // A null lower bound means "no lower limit". This check runs before the operand1 null
            // check, so the pair (null, null) returns true.
            if (!operand2.HasValue)
                return true;

            if (!operand1.HasValue)
                return false;

            return (operand1.Value.CompareTo(operand2.Value) >= 0);
        }

        public static bool IsLesserThan(Nullable<DateTime> operand1, Nullable<DateTime> operand2)
        {
            if (!operand2.HasValue)
                return false;

            if (!operand1.HasValue)
                return true;

            return (operand1.Value.CompareTo(operand2.Value) < 0);
        }

        public static bool IsLesserEqualTo(Nullable<DateTime> operand1, Nullable<DateTime> operand2)
        {
            // A null operand1 returns true even when operand2 is null. With a null upper bound,
            // this also makes a null date pass.
            if (!operand1.HasValue)
                return true;

            if (!operand2.HasValue)
                return false;

            return (operand1.Value.CompareTo(operand2.Value) <= 0);
        }

        public static bool IsEqualTo(Nullable<DateTime> operand1, Nullable<DateTime> operand2)
        {
            // Two nulls are equal, and a null never equals a value.
            if (!operand1.HasValue && !operand2.HasValue)
                return true;
            if (!operand1.HasValue || !operand2.HasValue)
                return false;

            return (operand1.Value.CompareTo(operand2.Value) == 0);
        }
        #endregion

        /// <summary>
        /// A null beginRange leaves that side of the range open; a null endRange matches no date,
        /// so a company without last-year dates finds no date in that year.
        /// </summary>
        public static bool IsDateInRange(Nullable<DateTime> dateTime, Nullable<DateTime> beginRange, Nullable<DateTime> endRange)
        {
            return (IsGreaterEqualTo(dateTime, beginRange) && IsLesserEqualTo(dateTime, endRange));
        }
        #endregion static factories

		public bool InBasicRange()
		{
            return InBasicRange(m_date);
		}

        /// <summary>
        /// this method is only really used in xml handling
        /// </summary>
        /// <returns></returns>
        public bool IsValidDate()
        {
            bool result = true;
            
            // On success, this overwrites m_date without going through the Date setter, so
            // DateString is left as the text that was parsed.
            Nullable<DateTime> date = DateFormat.IsValidDate(m_dateString, ref result);

            if(result)
            {
                m_date = date;
            }

            return result;
        }

        public bool IsValidDateInRange()
        {
            bool result = this.IsValidDate();
            
            if (!result)
                return false;
            // A null m_startDate places no limit on that side; a null m_endDate matches no date.
            if (!IsGreaterEqualTo(m_date, m_startDate) || !IsLesserEqualTo(m_date, m_endDate))
                return false;

            return true;
        }

		//each date will implement this on how to return a string
        //seems a little archaic while we move towards culture awareness,
        //still - could be very usefull
        public virtual string GetDateString(Nullable<DateTime> date)
        {
            // Subclasses supply the text. The base version gives an empty string, so DateString is
            // empty for a type that does not override it.
            return "";
        }

        // Change months.  Acceptable directions are 1 and ~1.
        // when the original date is the end of its month
        // the new date is set to the end of its month as well
        // e.g. 11/30/2014 + 3 months will result in 02/28/2015
        //code conversion from fl_skydat.c - skysumonths
        /// <summary>
        /// How this works is that using the Direction (1 or -1) as a multiplier of change to get a final change value... For example, 
        /// moving a date day or days ahead: Direction (1) * Change (n number) = Multiplier of Change Value (1 * n), In the same way  
        /// moving back a day times n: Direction (-1) * Change (n number) = Multiplier of Change Value (-1 * n). The code takes number 
        /// of years in Change and as in the scenario just explained multiplies that by the Direction, this value is then divided by 
        /// 12 months to get final number of years. When we have a remainder when dividing, we get the number of months to change, so 
        /// to find the number of months: the Multiplier of Change Value is divided by 12 months, this is because the Multiplier of 
        /// the Change is a DIRECT multiplier, so we have add the modulus to find the number of months to change.
        /// </summary>
        /// <param name="direction">1 to increase, -1 to decrease</param>
        /// <param name="change">Months to change</param>
        /// <param name="date">Original Date</param>
        /// <returns></returns>
        private static Nullable<DateTime> ChgMonths(Nullable<DateTime> date, int direction, int change)
        {
            int year, month, day;
            // C# division and remainder both truncate toward zero, so a negative chg splits
            // cleanly. For example, -14 gives -1 year and -2 months.
            int chg = direction * change;

            year  = date.Value.Year;
            month = date.Value.Month;
            day   = date.Value.Day;

            year  += chg / 12;
            month += chg % 12;

            // Month can reach at most 23 here, so %= 12 yields 1 to 11. Example: 11 + 3 = 14
            // becomes February of the next year.
            if (month > 12)
            {
                year += direction;
                month %= 12;
            }
            // Example: February minus 3 months gives -1, which becomes 11 of the previous year.
            if (month <= 0)
            {
                year += direction;
                month = 12 + month;
            }
            // This clamps the day to the end of the target month; for example, 30 drops to 28 in
            // February 2015.
            while (!SimplyBaseDate.DatVal(day, month, year))
            {
                --day;
            }

            Nullable<DateTime> newDate = new Nullable<DateTime>(new DateTime(year, month, day));
            // This check uses the original date. 2014-11-30 is the last day of its month, so the
            // result is 2015-02-28, the last day of February. A month-end start always lands on a
            // month end.
            if (SimplyBaseDate.EndOfMonth(date) == date.Value.Day)
            {
                newDate = SimplyBaseDate.SetEndOfMonth(newDate);
            }
            return newDate;

        }

        /// <summary>
        /// Determines whether a year is a leap year.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        private static bool IsLeapYear(int year)
        {
            // This is the Gregorian rule. For example, 2000 and 2016 are leap years, while 1900
            // and 2017 are not.
            if ((year % 4) == 0) // can be divided by 4
            {
                // can be divided by 4 except it cannot be divided by 100 unless it can also be divided by 400
                if ((year % 100) == 0)
                {
                    if ((year % 400) == 0)
                    {
                        return true;    // 4, 100, 400 can divide year
                    }
                    return false;   // 4, 100 can divide year, 400 can not, not a leap year
                }
                return true;    // 4 can divide year, 100 can not
            }
            return false;   // can not be divided by 4
        }

        // see if day, month, year represent a valid date
        //code conversion from fl_skydat.c - skydatval
        private static bool DatVal(int day, int month, int year)
        {
            // This validates the ranges without building a DateTime. Year 0 passes here even
            // though DateTime cannot represent it.
            if ((day >= 1) && (day <= 31) &&
                (month >= 1) && (month <= 12) &&
                (year >= MINYEAR) && (year <= MAXYEAR))
            {
                // cases where day is fine based on month alone
                switch (month)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        return true;
                    case 2:
                        if ((day <= 28) || ((day == 29) && (SimplyBaseDate.IsLeapYear(year))))
                        {
                            return true;
                        }
                        break;
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        if (day <= 30)
                        {
                            return true;
                        }
                        break;
                }
            }

            return false;
        }

        // Change days.  Acceptable directions are 1 and ~1.
        //code conversion from fl_skydat.c - skyddays
        private static Nullable<DateTime> ChgDays(short direction, int numDays, Nullable<DateTime> oldDate)
        {
            int counter;
            Nullable<DateTime> newDate = oldDate;

            // A numDays of zero or less returns oldDate unchanged.
            for (counter = 0;counter < numDays;counter++)
            {
                newDate = SimplyBaseDate.DatChg(direction, 1, newDate);
            }

            return newDate;
        }

        // Change years.  Acceptable directions are 1 and ~1.
        // when changing by years and days of date is past the end of next month
        // that days of date should be set to the end of month
        // e.g.  02/28/2014 + 1 year will result in 02/28/2015
        //      03/28/2014 + 1 year will result in 03/28/2015
        //      02/29/2016 + 1 year will result in 02/28/2017   - not leap year
        //code conversion from fl_skydat.c - skydyears
        private static Nullable<DateTime> ChgYears(short direction, int numYears, Nullable<DateTime> oldDate)
        {
            int counter;
            Nullable<DateTime> newDate = oldDate;

            for (counter = 0;counter < numYears;counter++)
            {
                newDate = SimplyBaseDate.DatChg(direction, 3, newDate);
            }

            return newDate;
        }

        // Change year, month, or day by one.  Acceptable directions are 1 and ~1.
        //code conversion from fl_skydat.c - skydatchg
        private static Nullable<DateTime> DatChg(short direction, short field, Nullable<DateTime> oldDate)
        {
            if (!oldDate.HasValue)
            {
                return null;
            }

            int day, month, year;

            day = oldDate.Value.Day;
            month = oldDate.Value.Month;
            year = oldDate.Value.Year;

            // Field codes: 1 (or any unknown value) changes the day, 2 the month and 3 the year.
            switch (field)
            {
                case 2: // change month
                    month = ChangeMonth(direction, month, ref year);    // adjust month and year as necessary
                    break;
        
	            case 3: // change year
	                year = ChangeYear(direction, year);
                    break;

                case 1: // change day
                default:
                    day += direction;
                    if (!SimplyBaseDate.DatVal(day, month, year))
                    {
                        // wrap day around to other end and adjust month accordingly
                        if (direction == 1)
                        {
                            day = 1;
                        }
                        else
                        {
                            // Stepping back from the 1st starts at 31, and the loop below then
                            // lowers it to the real last day of the previous month. For example,
                            // 2015-03-01 goes to 2015-02-28.
                            day = 31;
                        }
                        month = ChangeMonth(direction, month, ref year);
                    }
                    break;
            }

            // This loop pulls day down after month or year changes. For example, 2016-02-29 plus
            // one year becomes 2017-02-28.
            while (!SimplyBaseDate.DatVal(day, month, year))      // if date not valid find valid one
            { 
                --day;
            }

            return new Nullable<DateTime>(new DateTime(year, month, day));
        }

        // change (add/subtract) the month depending on the change direction and adjust the year
        //code conversion from fl_skydat.c - skycgmonth
        private static int ChangeMonth(int direction, int month, ref int year)
        {
            int newMonth = month;
            newMonth += direction; // increase or decrease month by one

            // Only a one-step direction keeps this in range. Any direction other than 1 that
            // leaves the 1 to 12 range wraps to December.
            if ((newMonth < 1) || (newMonth > 12)) // if outside range of valid months
            {
                // wrap month around to other end and adjust year accordingly
                if (direction == 1)
                {
                    newMonth = 1;
                }
                else
                {
                    newMonth = 12;
                }
                year = ChangeYear(direction, year); // increase/decrease year by one
            }
            return newMonth;
        }

        // change the year depending on the change direction
        //code conversion from fl_skydat.c - skycgyear
        private static int ChangeYear(int direction, int year)
        {
            // Corral keeps the year within MINYEAR..MAXYEAR.
            return MiscDll.Corral(year + direction, MINYEAR, MAXYEAR);
        }

        // copy the contents of this instance into the target instance.
        protected virtual void CopyTo(object obj)
        {
            // The cast throws if obj is not a SimplyBaseDate.
            SimplyBaseDate target = (SimplyBaseDate) obj;

            target.m_date = m_date;

            target.m_dateString = m_dateString;

            target.m_dateType = m_dateType;

            target.m_startDate = m_startDate;
            target.m_endDate = m_endDate;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            // An exact runtime type match is required, so two different subclasses are never equal
            // even when all their fields match.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            SimplyBaseDate rhs = o as SimplyBaseDate;

            if (!m_date.Equals(rhs.m_date) ||
                !string.Equals(m_dateString, rhs.m_dateString) ||
                !m_dateType.Equals(rhs.m_dateType) ||
                !m_startDate.Equals(rhs.m_startDate) ||
                !m_endDate.Equals(rhs.m_endDate))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

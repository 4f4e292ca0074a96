/*
 * Supplies the concrete recurrence frequencies: each subclass returns its localized name from the
 * Rcentry string section and steps a date forward or back by one period. Some of them replace the
 * end-of-month test. Fixed-length frequencies add or subtract 1, 7, 14 or 28 days. Month-based
 * ones move by 1, 2, 3 or 6 months or by a year and, when end is true, snap the result to the
 * month's last day. Semi-monthly alternates between the 15th and the month end or moves two weeks,
 * and the random frequency always returns SimplyBaseDate.EDATE.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    #region RcDaily

    class RcDaily :RcFrequency 
    {
        public RcDaily()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_DAILY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            return SimplyBaseDate.ChangeDays(increase, curDate, 1);
        }

        /// <summary>
        /// Day-based frequencies report no date as end of month, so month-end alignment never
        /// applies to them.
        /// </summary>
        public override bool RCIsEndOfMonth(DateTime? theDate)
        {
            return false;
        }
    }
    #endregion

    #region RcWeekly

    class RcWeekly : RcFrequency
    {
        public RcWeekly()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_WEEKLY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            return SimplyBaseDate.ChangeDays(increase, curDate, 7);
        }
        
        public override bool RCIsEndOfMonth(DateTime? theDate)
        {
            return false;
        }

    }
    #endregion

    #region RcBiWeekly

    class RcBiWeekly : RcFrequency
    {
        public RcBiWeekly()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_BIWEEKLY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            return SimplyBaseDate.ChangeDays(increase, curDate, 14);
        }
        
        public override bool RCIsEndOfMonth(DateTime? theDate)
        {
            return false;
        }
    }
    #endregion

    #region RcSemiMonthly

    class RcSemiMonthly : RcFrequency
    {
        public RcSemiMonthly()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_SEMIMONTHLY");
        }

        /// <summary>
        /// curDate must have a value, because curDate.Value throws InvalidOperationException on
        /// null. The end flag chooses between snapping to the 15th or the month end and plain
        /// two-week steps.
        /// </summary>
        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            DateTime? retVal = curDate;

            if (increase)
            {
                // Forward with end set: the 15th moves to the same month's end, e.g. Jan 15
                // becomes Jan 31.
                if (curDate.Value.Day == 15 && end != false)
                {
                    retVal = SimplyBaseDate.SetEndOfMonth(curDate);
                }
                else if (curDate.Value.Day == SimplyBaseDate.EndOfMonth(curDate) && end != false)
                {
                    // Forward from the month end with end set: the date moves to the next month's
                    // 15th, e.g. Apr 30 becomes May 15.
                    retVal = SimplyBaseDate.IncreaseMonths(retVal, 1); // Add a month
                    retVal = SimplyBaseDate.SetDay(retVal, 15);     // Set the day to 15
                }
                else if (curDate.Value.Day >= 15 && !end)
                {
                    // Forward without end on day 15 or later: one month on, then 14 days back,
                    // e.g. Jan 20 becomes Feb 20 and then Feb 6. With end set and a day other than
                    // 15 or the month end, the else branch below adds 14 days instead.
                    retVal = SimplyBaseDate.IncreaseMonths(curDate, 1);  // Add a month
                    retVal = SimplyBaseDate.DecreaseDays(retVal, 14);  // Remove 14 days

                }
                else
                    retVal = SimplyBaseDate.IncreaseDays(curDate, 14);
            }
            else    //decreasing
            {
                if (curDate.Value.Day == 15 && end != false)
                {
                    // Back from the 15th with end set: the date moves to the previous month's last
                    // day, e.g. Mar 15 becomes the end of February.
                    retVal = SimplyBaseDate.DecreaseMonths(curDate, 1); // decrease a month (was 1-14 convert to 15-end of the prev month)
                    retVal = SimplyBaseDate.SetEndOfMonth(retVal);       // Set the day to the end of the month
                }
                else if (curDate.Value.Day == SimplyBaseDate.EndOfMonth(curDate) && end != false)
                {
                    // Back from the month end with end set: the date moves to the 15th of the same
                    // month, e.g. Mar 31 becomes Mar 15.
                    retVal = SimplyBaseDate.SetDay(retVal, 15);     // Set the day to 15
                }
                else if (curDate.Value.Day >= 15)
                {
                    // This branch ignores end: any day from 15 on that the cases above did not
                    // catch moves back 14 days, e.g. Mar 20 becomes Mar 6.
                    retVal = SimplyBaseDate.DecreaseDays(retVal, 14);  // Remove 14 days
                }
                else
                {
                    // Days 1 to 14: one month back, then 14 days forward, e.g. Mar 6 becomes Feb 6
                    // and then Feb 20.
                    retVal = SimplyBaseDate.DecreaseMonths(retVal, 1);  // Remove a month
                    retVal = SimplyBaseDate.IncreaseDays(retVal, 14);  // Add 14 days
                }
            }
            return retVal;
        }
        
        public override bool RCIsEndOfMonth(DateTime? theDate)
        {
            if(theDate == null)
                return false;

            // Null is rejected first because .Value would throw. Otherwise the 15th counts as a
            // period end alongside whatever the base check accepts.
            return (base.RCIsEndOfMonth(theDate) || theDate.Value.Day == 15);
        }
    }
    #endregion

    #region RcMonthly
    /// <summary>
    /// Month-based frequencies keep the base RCIsEndOfMonth.
    /// </summary>
    internal class RcMonthly : RcFrequency
    {
        public RcMonthly()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_MONTHLY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            DateTime? retValue;

            // ChangeMonths steps forward or back depending on increase, and end then moves the
            // result to that month's last day. For example, Feb 28 with end set steps to Mar 28
            // and then Mar 31.
            retValue = SimplyBaseDate.ChangeMonths(increase, curDate, 1);
            if (end)
            {
                retValue = SimplyBaseDate.SetEndOfMonth(retValue);
            }
            return retValue;
        }
    }
    #endregion

    #region Rc13Periods

    class Rc13Periods : RcFrequency
    {
        public Rc13Periods()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_13MONTH");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            // Thirteen steps of 28 days cover 364 days.
            return SimplyBaseDate.ChangeDays(increase, curDate, 28);
        }
        
        public override bool RCIsEndOfMonth(DateTime? theDate)
        {
            return false;
        }
    }
    #endregion

    #region RcBiMonthly

    class RcBiMonthly : RcFrequency
    {
        public RcBiMonthly()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_BIMONTHLY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            DateTime? retValue;

            retValue = SimplyBaseDate.ChangeMonths(increase, curDate, 2);
            if (end)
            {
                retValue = SimplyBaseDate.SetEndOfMonth(retValue);
            }
            return retValue;
        }
    }
    #endregion

    #region RcQuarterly

    class RcQuarterly : RcFrequency
    {
        public RcQuarterly()
        {
        }
       
        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_QUARTERLY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            DateTime? retValue;
            retValue = SimplyBaseDate.ChangeMonths(increase, curDate, 3);
            if (end)
            {
                retValue = SimplyBaseDate.SetEndOfMonth(retValue);
            }
            return retValue;
        }
    }
    #endregion

    #region RcSemiAnnually

    internal class RcSemiAnnually : RcFrequency
    {
        public RcSemiAnnually()
        {
        }

        public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_SEMIANNUALLY");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
           DateTime? retValue;
            retValue = SimplyBaseDate.ChangeMonths(increase, curDate, 6);
            if (end)
            {
                retValue = SimplyBaseDate.SetEndOfMonth(retValue);
            }
            return retValue;
        }
    }
	#endregion

	#region RcAnnually

	internal class RcAnnually : RcFrequency
	{
		#region Class Methods

		public RcAnnually()
		{
		}

		public override String GetFrequencyString()
		{
			return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_ANNUALLY");
		}

		public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
		{
		    DateTime? retValue;

            // Moves by one whole year, and end still snaps to the month's last day, so a February
            // start with end set lands on that February's last day, 28 or 29.
            retValue = SimplyBaseDate.ChangeYears(increase, curDate, 1);
            if (end)
            {
                retValue = SimplyBaseDate.SetEndOfMonth(retValue);
            }
            return retValue;
        }

		#endregion
	}
	#endregion

    #region RcRandom

    internal class RcRandom : RcFrequency
    {
		#region Class Methods

		public override String GetFrequencyString()
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCFREQ_RANDOM");
        }

        public override DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end)
        {
            // Ignores all its arguments: no date is computed, and every call returns the EDATE
            // constant.
            return SimplyBaseDate.EDATE;
        }

        public override bool RCIsEndOfMonth(DateTime? theDate)
        {
            return false;
        }

		#endregion
    }
    #endregion
}

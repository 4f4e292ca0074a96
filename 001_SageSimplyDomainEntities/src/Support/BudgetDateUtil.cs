/*
 * Converts between budget period numbers and dates within a fiscal year that starts at fiscalStart
 * and is cut into budgetPeriods periods. A 13-period year uses 28-day periods, and any other count
 * uses equal month spans. DateToBudgetPeriod works by generating each period's start with
 * BudgetPeriodToDate.
 */
using System;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities.Support
{
    public class BudgetDateUtil
    {
        public BudgetDateUtil()
        {
        }

        /// <summary>
        /// Given a budget period this function returns a date
        /// </summary>
        public static DateTime? BudgetPeriodToDate(short period,
                                                   DateTime? fiscalStart,
                                                   short budgetPeriods)
        {
            System.Nullable<DateTime> date = null;

            // Zero periods or a non-positive period number yields null.
            if (budgetPeriods == 0 || period <= 0)
            {
                return date;
            }

            if (budgetPeriods == 13)
            {
                // For example, period 3 of 13 starts 56 days after fiscalStart.
                date = SimplyBaseDate.ChangeDays(true, fiscalStart, (period - 1) * 28);
            }
            else
            {
                // Integer division sets the span: 4 periods gives 3 months each, so period 3
                // starts 6 months in, while 5 periods gives 2 months each.
                date = SimplyBaseDate.ChangeMonths(true, fiscalStart, (period - 1) * (12 / budgetPeriods));
            }

            return date;
        }

        /// <summary>
        /// This function takes a date and determines the budget period it 
        /// belongs to
        /// </summary>
        public static short DateToBudgetPeriod(DateTime? date, 
                                               DateTime? fiscalStart,
                                               short budgetPeriods)
        {
            short budgetPeriod = 0;

            // The loop stops at the first period whose start date is later than date.
            for (short period = 1; period <= budgetPeriods && budgetPeriod == 0; period++)
            {
                DateTime? periodDate = BudgetPeriodToDate(period, fiscalStart, budgetPeriods);
                if (SimplyBaseDate.IsGreaterThan(periodDate, date))
                    budgetPeriod = period;
            }

            // That period minus one is the one containing date, so a start found at period 3 gives
            // 2. If period 1 already starts later the result is 0, and if no period starts later
            // the date falls in the last period.
            if (budgetPeriod != 0)
                budgetPeriod--;
            else
                budgetPeriod = budgetPeriods;

            return budgetPeriod;
        }
    }
}
